/*
 * Exercises the LOA received-and-verify repository through handlers registered for the
 * CP_LOA_DETAIL procedures. Each handler echoes the inputs it receives into its rows or its MSG
 * output, so one assertion checks both the binding of requests to parameters and the mapping of
 * cursors back to lists or DataTables. List-shaped requests are expected to arrive as one array
 * per column, in row order. The last test covers the failure paths: a MSG replaces the data, empty
 * cursors give no lists and no error, a wrongly formatted date is rejected, and a thrown exception
 * reaches the caller.
 */
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.LoaReceivedAndVerifyRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class LoaReceivedAndVerifyRepositoryTests : RepositoryTests<ILoaReceivedAndVerifyRepository>
    {
        /// <summary>
        /// Joins each named array parameter with ',' and then joins the arrays with '|'. For V_BRN
        /// holding PN and NS and V_LOANO holding L1 and L2, it gives "PN,NS|L1,L2". The cast
        /// expects each parameter to hold a string[].
        /// </summary>
        private static string Arrays(OracleCall call, params string[] names) => string.Join("|", names.Select(n => string.Join(",", (string[])call[n])));

        [Fact]
        public void LoaNumbersOfABranch()
        {
            // GET_LOANO returns two cursors, and only the first may reach verifyLoaNos. The
            // Single() below would fail if the "R" row of the second cursor were mapped as well.
            OracleStandIn.Register("CP_LOA_DETAIL.GET_LOANO", call => new[]
            {
                new[] { new { BRNCD = (string)call["V_BRN"], LOANO = $"{call["ACYR"]}/{call["V_REGN"]}/{call["V_CNTR"]}", LOADT = "01-Dec-2026" } },
                new[] { new { BRNCD = "R", LOANO = "R", LOADT = "R" } },
            });

            var result = repository.getLoaReceivedAndVerifyLoaNoDtails(new LoaReceivedAndVerifyReqLoaNo { acYear = 2026, region = "W", controlling = "CN", branchCode = "PN" });

            var row = result.verifyLoaNos.Single();
            Assert.Equal(("PN", "2026/W/CN", "01-Dec-2026"), (row.BRNCD, row.LOANO, row.LOADT));
            Assert.Null(result.Error);
        }

        [Fact]
        public void VerifiedButtonSendsTheRowsAsArrays()
        {
            string seen = null;
            OracleStandIn.Register("CP_LOA_DETAIL.BTN_VERIFIED", call =>
            {
                // The five scalar parameters are joined as they are, and the four row columns are
                // read through Arrays. The expected string therefore lists the scalars first, then
                // one comma-joined array per column.
                seen = string.Join("|", new[] { "LGNUSR", "V_CMD", "V_FILE", "DIVCD", "BRN" }.Select(n => call[n])) + "|" + Arrays(call, "V_BRN", "V_LOANO", "V_LOADT", "V_RMKS");
                return null;
            });

            var result = repository.LoaReceivedAndVerifyBtnVerifiedData(new LoaReceivedAndVerifyBtnVerified { loginUser = "U1", cmd = "V", file = "f.pdf", divCode = 1, branch = "HO", verifyBtnVerifiedLists = new()
            {
                new() { V_BRN = "PN", V_LOANO = "L1", V_LOADT = "01-Dec-2026", V_RMKS = "ok" }, new() { V_BRN = "NS", V_LOANO = "L2", V_LOADT = "02-Dec-2026", V_RMKS = "late" },
            } });

            // divCode 1 shows up as "1" because string.Join formats each value as text. Both list
            // rows appear in input order in every array.
            Assert.Equal("U1|V|f.pdf|1|HO|PN,NS|L1,L2|01-Dec-2026,02-Dec-2026|ok,late", seen);
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void ExcelAndCourierAsTables()
        {
            // EXCEL_DATA gets an empty request, so only its row order and the LOANO column are
            // checked. COURIER_RCVD echoes its four inputs to check how they are bound.
            OracleStandIn.Register("CP_LOA_DETAIL.EXCEL_DATA", call => new[] { new[] { new { LOANO = "L1" }, new { LOANO = "L2" } } });
            OracleStandIn.Register("CP_LOA_DETAIL.COURIER_RCVD", call => new[] { new[] { new { LOANO = $"{call["ACYR"]}/{call["V_REGN"]}/{call["V_CNTR"]}/{call["V_BRN"]}" } } });

            var excel = repository.LoaReceivedAndVerifyExcelData(new LoaReceivedAndVerifyExcelData());
            var courier = repository.LoaReceivedAndVerifyCourierData(new LoaReceivedAndVerifyReqCourier { acYear = 2026, region = "W", controlling = "CN", branchCode = "PN" });

            Assert.Equal(new[] { "L1", "L2" }, excel.Rows.Cast<DataRow>().Select(r => r["LOANO"]));
            Assert.Equal("2026/W/CN/PN", courier.Rows.Cast<DataRow>().Single()["LOANO"]);
        }

        [Fact]
        public void SaveSendsTheRowsAndReturnsATable()
        {
            // BTN_SAVE both receives the rows as arrays and returns a cursor. Its single SAVED
            // cell shows ROLE_TYP, LGNBRN and LGNUSR, followed by the three column arrays.
            OracleStandIn.Register("CP_LOA_DETAIL.BTN_SAVE", call => new[] { new[] { new { SAVED = $"{call["ROLE_TYP"]}|{call["LGNBRN"]}|{call["LGNUSR"]}|" + Arrays(call, "V_BRN", "V_LOANO", "V_LOADT") } } });

            var table = repository.LoaReceivedAndVerifySaveData(new LoaReceivedAndVerifyReqSave { roleType = "A", loginBrn = "HO", loginUser = "U1", verifyReqSaveLists = new()
            {
                new() { V_BRN = "PN", V_LOANO = "L1", V_LOADT = "01-Dec-2026" }, new() { V_BRN = "NS", V_LOANO = "L2", V_LOADT = "02-Dec-2026" },
            } });

            Assert.Equal("A|HO|U1|PN,NS|L1,L2|01-Dec-2026,02-Dec-2026", table.Rows.Cast<DataRow>().Single()["SAVED"]);
        }

        [Fact]
        public void MailAndLoaDataOfAnLoa()
        {
            // GET_MAIL returns a mail cursor and then an LOA cursor. The handler casts V_LOADT to
            // DateTime, so the string date in the request must be parsed before the call.
            // Formatting it year-first makes the expected value independent of the input form.
            OracleStandIn.Register("CP_LOA_DETAIL.GET_MAIL", call => new object[]
            {
                new[] { new { BRNCD = (string)call["V_BRN"], EMAIL = "pn@example.com" } },
                new[] { new { LOANO = $"{call["ACYR"]}/{call["V_LOANO"]}", LOADT = ((DateTime)call["V_LOADT"]).ToString("yyyy-MM-dd") } },
            });

            var result = repository.getLoaReceivedAndVerifyMailDtails(new LoaReceivedAndVerifyReqMail { acYear = 2026, V_BRN = "PN", V_LOANO = "L1", V_LOADT = "05-Dec-2026" });

            Assert.Equal(("PN", "pn@example.com"), (result.mailDatas.Single().BRNCD, result.mailDatas[0].EMAIL));
            Assert.Equal(("2026/L1", "2026-12-05"), (result.loaDatas.Single().LOANO, result.loaDatas[0].LOADT));
        }

        [Fact]
        public void MessagesNoRowsBadDateAndFailure()
        {
            OracleStandIn.Register("CP_LOA_DETAIL.GET_LOANO", call => { call["MSG"] = "No LOA for " + call["V_BRN"]; return null; });
            OracleStandIn.Register("CP_LOA_DETAIL.BTN_VERIFIED", call => { call["MSG"] = "Not allowed"; return null; });
            OracleStandIn.Register("CP_LOA_DETAIL.COURIER_RCVD", call => { call["MSG"] = "No courier"; return null; });
            // Both cursors are empty sequences. The repository is expected to turn these into null
            // lists with no Error, rather than into a message.
            OracleStandIn.Register("CP_LOA_DETAIL.GET_MAIL", call => new object[] { Array.Empty<object>().Select(_ => new { EMAIL = "" }), Array.Empty<object>().Select(_ => new { LOANO = "" }) });
            OracleStandIn.Register("CP_LOA_DETAIL.EXCEL_DATA", call => throw new InvalidOperationException("ORA-00942"));

            var loaNos = repository.getLoaReceivedAndVerifyLoaNoDtails(new LoaReceivedAndVerifyReqLoaNo { branchCode = "PN" });
            var courier = repository.LoaReceivedAndVerifyCourierData(new LoaReceivedAndVerifyReqCourier());
            var noMail = repository.getLoaReceivedAndVerifyMailDtails(new LoaReceivedAndVerifyReqMail { V_LOADT = "05-Dec-2026" });
            // The same request with a year-first date is expected to return the dd-MMM-yyyy format
            // message as Error.
            var badDate = repository.getLoaReceivedAndVerifyMailDtails(new LoaReceivedAndVerifyReqMail { V_LOADT = "2026-12-05" });

            Assert.Equal("No LOA for PN", loaNos.Error.Status_Message);
            Assert.Null(loaNos.verifyLoaNos);
            Assert.Equal("Not allowed", repository.LoaReceivedAndVerifyBtnVerifiedData(new LoaReceivedAndVerifyBtnVerified()).Status_Message);
            // With only MSG set, the courier table is expected to hold a single Status_Message
            // column, with the message in its first row.
            Assert.Equal(("Status_Message", "No courier"), (courier.Columns.Cast<DataColumn>().Single().ColumnName, courier.Rows[0][0]));
            // The ?? chain passes only if Error, mailDatas and loaDatas are all null.
            Assert.Null(noMail.Error ?? (object)noMail.mailDatas ?? noMail.loaDatas);
            Assert.Equal("LOA Date Format should be dd-MMM-yyyy !", badDate.Error.Status_Message);
            // The exception thrown inside EXCEL_DATA is expected to reach the caller rather than
            // become a message.
            Assert.Throws<InvalidOperationException>(() => repository.LoaReceivedAndVerifyExcelData(new LoaReceivedAndVerifyExcelData()));
        }
    }
}
