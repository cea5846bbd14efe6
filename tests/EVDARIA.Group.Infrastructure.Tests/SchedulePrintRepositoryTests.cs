using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.VouchePrintRequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    /// <summary>
    /// The inherited repository field is typed as ISchedulePrintRepository, so each test calls its
    /// methods directly.
    /// </summary>
    public class SchedulePrintRepositoryTests : RepositoryTests<ISchedulePrintRepository>
    {
        [Fact]
        public void Vouchers()
        {
            // The handler returns one cursor with one row. VOUNO joins the six inputs with '|' and
            // VOUDT echoes FDATE, so ACYRCD 26 with BRNCD BOM gives
            // "26|BOM|J|01-12-2026|05-12-2026|Y".
            OracleStandIn.Register("CP_VOUCHER_PRINT.VOU_DATA", c => new[] { new[] { new { VOUNO = Inputs(c, "ACYRCD", "BRNCD", "VOUTYP", "FDATE", "TDATE", "APPFLG"), VOUDT = c["FDATE"] } } });

            var result = repository.getVoucherPrint_GetData(new VouchePrintRequestModel_GetVoudata { ACYRCD = 26, BRNCD = "BOM", VOUTYP = "J", FDATE = "01-12-2026", TDATE = "05-12-2026", APPFLG = "Y" });

            // Single() also fails the test unless exactly one row was mapped.
            Assert.Equal(("26|BOM|J|01-12-2026|05-12-2026|Y", "01-12-2026"), (result.VoucherPrint_Getdatalist.Single().VOUNO, result.VoucherPrint_Getdatalist[0].VOUDT));
        }

        [Fact]
        public void ItcRegisterProcessAndExport()
        {
            // The export handler reads this value, so the expected INVNO at the end holds only if
            // the process call ran first and bound its four inputs.
            string processed = null;
            // Returning null gives no cursors; the process result is checked only for its message.
            OracleStandIn.Register("CP_ITC_REGISTER.BTNPROCESS", c => { processed = Inputs(c, "RDRRCM", "YEARCODE", "FDATE", "TDATE"); return null; });
            // INVNO is "I" plus whatever the process handler captured, for example "I" +
            // "R|26|01-12-2026|05-12-2026".
            OracleStandIn.Register("CP_ITC_REGISTER.BTNEXPORT", c => new[] { new[] { new { INVNO = "I" + processed, INVDT = "05-12-2026" } } });

            var process = repository.getItc_Register_dataprocess(new Itc_Register_dataprocess { RDRRCM = "R", YEARCODE = "26", FDATE = "01-12-2026", TDATE = "05-12-2026" });
            // The request is empty because the export handler reads no inputs.
            var export = repository.getItc_Registet_GetData(new Schedule_print_getData());

            Assert.Equal("R|26|01-12-2026|05-12-2026", processed);
            // No ERRMSG is written, so the expected Status_Message is null.
            Assert.Null(process.Status_Message);
            Assert.Equal("IR|26|01-12-2026|05-12-2026", export.ItcRegister_Getdatalist.Single().INVNO);
        }

        [Fact]
        public void PageLoadRegionsAndAccountCentres()
        {
            // Two cursors come back in order: the first fills SchedulePrint_pageloadlist and the
            // second fills SchedulePrint_pageload_aclist. RGNCD echoes BRNTYP and DIVCD, giving
            // "R|4".
            OracleStandIn.Register("cp_schedule_print.PAGELOAD", c => new object[] { new[] { new { RGNCD = Inputs(c, "BRNTYP", "DIVCD"), RGNNM = "West" } }, new[] { new { ACNTRCD = "A1", ACNTRNM = "Acc" } } });

            var result = repository.getSchedulePrint_GetPageload(new Schedule_print_pageload { BRNTYP = "R", DIVCD = "4" });

            Assert.Equal(("R|4", "A1"), (result.SchedulePrint_pageloadlist.Single().RGNCD, result.SchedulePrint_pageload_aclist.Single().ACNTRCD));
        }

        [Fact]
        public void AccountCentresOfARegion()
        {
            // ACNTRCD is RGNCD plus "1", so region "W" yields "W1".
            OracleStandIn.Register("cp_schedule_print.GET_ACNTR", c => new[] { new[] { new { ACNTRCD = Inputs(c, "RGNCD") + "1", ACNTRNM = "Acc" } } });

            Assert.Equal("W1", repository.getSchedulePrint_GetAcenter(new Schedule_print_acenter { RGNCD = "W" }).SchedulePrint_accenterlist.Single().ACNTRCD);
        }

        [Fact]
        public void BranchesOfARegion()
        {
            // The join follows DIVCD then RGNCD, so the expected "4|W" also checks parameter
            // order.
            OracleStandIn.Register("cp_schedule_print.GET_BRNDTL", c => new[] { new[] { new { BRNCD = Inputs(c, "DIVCD", "RGNCD"), BRNNM = "Br" } } });

            Assert.Equal("4|W", repository.getSchedulePrint_GetBrnData(new Schedule_print_brndata { DIVCD = "4", RGNCD = "W" }).SchedulePrint_brndatalist.Single().BRNCD);
        }

        [Fact]
        public void ScheduleAndAccountBranchExcel()
        {
            // The schedule export binds six inputs including GSTIN; the account-branch export
            // below binds the same fields except GSTIN.
            OracleStandIn.Register("cp_schedule_print.BTN_SCHEDULE_EXL", c => new[] { new[] { new { RGNCD = Inputs(c, "ACYRCD", "DIVCD", "TDATE", "RGNCD", "ACNTRCD", "GSTIN"), GSTIN = c["GSTIN"] } } });
            OracleStandIn.Register("cp_schedule_print.BTN_ACCOUNTBRN_EXL", c => new[] { new[] { new { RGNCD = Inputs(c, "ACYRCD", "DIVCD", "TDATE", "RGNCD", "ACNTRCD"), ACNTRCD = c["ACNTRCD"] } } });
            // One request object feeds both exports, so any field the account export ignores
            // cannot change its result.
            var request = new Schedule_print_excel { ACYRCD = "26", DIVCD = "4", TDATE = "05-12-2026", RGNCD = "W", ACNTRCD = "A1", GSTIN = "27AAA" };

            var schedule = repository.getSchedulePrint_GetExcel(request).SchedulePrint_excellist.Single();
            var account = repository.getSchedulePrint_GetAccountExcel(request).SchedulePrint_accountexcellist.Single();

            Assert.Equal(("26|4|05-12-2026|W|A1|27AAA", "27AAA"), (schedule.RGNCD, schedule.GSTIN));
            Assert.Equal(("26|4|05-12-2026|W|A1", "A1"), (account.RGNCD, account.ACNTRCD));
        }

        [Fact]
        public void GstinReport()
        {
            // The GSTIN report joins seven inputs, with BRNCD in third place.
            OracleStandIn.Register("cp_schedule_print.BTN_GSTIN", c => new[] { new[] { new { BRNCD = Inputs(c, "ACYRCD", "DIVCD", "BRNCD", "TDATE", "RGNCD", "ACNTRCD", "GSTINNO"), GSTINNO = c["GSTINNO"] } } });

            var row = repository.getSchedulePrint_GetGstin(new Schedule_print_gstin { ACYRCD = "26", DIVCD = "4", BRNCD = "BOM", TDATE = "05-12-2026", RGNCD = "W", ACNTRCD = "A1", GSTINNO = "27AAA" }).SchedulePrint_gstinlist.Single();

            Assert.Equal(("26|4|BOM|05-12-2026|W|A1|27AAA", "27AAA"), (row.BRNCD, row.GSTINNO));
        }

        [Fact]
        public void MessagesAndFailuresOfTheProcedures()
        {
            // The handler writes ERRMSG and returns no cursors; the assertions expect the message
            // in Error.Status_Message and a null branch list.
            OracleStandIn.Register("cp_schedule_print.GET_BRNDTL", c => { c["ERRMSG"] = "No branch in " + c["RGNCD"]; return null; });
            OracleStandIn.Register("CP_ITC_REGISTER.BTNPROCESS", c => { c["ERRMSG"] = "Already processed"; return null; });
            // Assert.Throws below expects this exception to reach the caller rather than be turned
            // into a message.
            OracleStandIn.Register("CP_VOUCHER_PRINT.VOU_DATA", c => throw new InvalidOperationException("ORA-00904"));

            var branches = repository.getSchedulePrint_GetBrnData(new Schedule_print_brndata { RGNCD = "E" });

            Assert.Equal("No branch in E", branches.Error.Status_Message);
            Assert.Null(branches.SchedulePrint_brndatalist);
            // For the ITC process, ERRMSG comes back as Status_Message on the result itself, not
            // under an Error property.
            Assert.Equal("Already processed", repository.getItc_Register_dataprocess(new Itc_Register_dataprocess()).Status_Message);
            Assert.Throws<InvalidOperationException>(() => repository.getVoucherPrint_GetData(new VouchePrintRequestModel_GetVoudata()));
        }
    }
}
