/*
 * Checks the bill submission repository against cp_billsubmision procedures whose handlers echo
 * their inputs through Inputs, so each assert shows the parameters in order. It covers the
 * lookups, the save that turns a list of bills into array parameters, and how an ERRMSG output or
 * a thrown exception reaches the caller.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.BillSubmisionRequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class BillSubmisionRepositoryTests : RepositoryTests<IBillSubmisionRepository>
    {
        // The inputs as the procedure received them, '|' between parameters and ',' between array elements.

        [Fact]
        public void BranchesAndBillsOfAStation()
        {
            // Two cursors: the first fills the branch list, the second the bill list, in that
            // order.
            OracleStandIn.Register("cp_billsubmision.GET_BRNCD", c => new object[]
            {
                new[] { new { BRNCD = Inputs(c, "STBILL", "DIVCD", "LGNBRN", "BILLSTN"), BRNNM = "Branch " + c["LGNBRN"] } },
                new[] { new { BILLNO = c["BILLSTN"] + "/1", BILLDT = "01-12-2026" }, new { BILLNO = c["BILLSTN"] + "/2", BILLDT = "02-12-2026" } },
            });

            // The four request fields are expected back in the order STBILL, DIVCD, LGNBRN,
            // BILLSTN.
            var result = repository.getBillSubmisionRequestModel_GetBranch(new BillSubmisionRequestModel_GetBranch { STBILL = "Y", DIVCD = "4", LGNBRN = "BOM", BILLSTN = "DEL" });

            Assert.Null(result.Error);
            Assert.Equal("Y|4|BOM|DEL", result.BillSubmision_GetBranchdatalist.Single().BRNCD);
            Assert.Equal("Branch BOM", result.BillSubmision_GetBranchdatalist[0].BRNNM);
            Assert.Equal(new[] { "DEL/1", "DEL/2" }, result.BillSubmision_GetBilldtldata1list.Select(b => b.BILLNO));
        }

        [Fact]
        public void CustomersOfAStation()
        {
            // Only BILLSTN is sent, so CUSTCD echoes DEL alone.
            OracleStandIn.Register("cp_billsubmision.GET_CUSTCD", c => new[] { new[] { new { CUSTCD = Inputs(c, "BILLSTN"), CUSTNM = "C" } } });

            var result = repository.getBillSubmisionRequestModel_GetCustcode(new BillSubmisionRequestModel_GetCustcode { BILLSTN = "DEL" });

            Assert.Equal(("DEL", "C"), (result.BillSubmision_GetCustDtldatalist.Single().CUSTCD, result.BillSubmision_GetCustDtldatalist[0].CUSTNM));
        }

        [Fact]
        public void ContactOfACustomer()
        {
            // BILLSTN comes before CUSTCD, giving DEL|C1.
            OracleStandIn.Register("cp_billsubmision.GET_CUST_CONTACT_DTL", c => new[] { new[] { new { EMAILID = Inputs(c, "BILLSTN", "CUSTCD"), CONTACTNO = "99" } } });

            var result = repository.getBillSubmisionRequestModel_GetCustcodeContactDtl(new BillSubmisionRequestModel_GetCustcodeContactDtl { BILLSTN = "DEL", CUSTCD = "C1" });

            Assert.Equal(("DEL|C1", "99"), (result.billSubmision_GetCustcodeContactDtlLists.Single().EMAILID, result.billSubmision_GetCustcodeContactDtlLists[0].CONTACTNO));
        }

        [Fact]
        public void BillsOfACustomer()
        {
            // RBLTYP comes first and ANNXRNO last in the expected A|DEL|4|C1|X9.
            OracleStandIn.Register("cp_billsubmision.GET_BILDTL", c => new[] { new[] { new { BILLNO = Inputs(c, "RBLTYP", "BILLSTN", "DIVCD", "CUSTCD", "ANNXRNO"), BRNCD = "BOM" } } });

            var result = repository.getBillSubmisionRequestModel_GetBilldtl(new BillSubmisionRequestModel_GetBilldtl { RBLTYP = "A", BILLSTN = "DEL", DIVCD = "4", CUSTCD = "C1", ANNXRNO = "X9" });

            Assert.Equal(("A|DEL|4|C1|X9", "BOM"), (result.BillSubmision_GetBillDtldatalist.Single().BILLNO, result.BillSubmision_GetBillDtldatalist[0].BRNCD));
        }

        [Fact]
        public void AnnexuresOfACustomer()
        {
            OracleStandIn.Register("cp_billsubmision.GET_ANXRDTL", c => new[] { new[] { new { ANXRNO = Inputs(c, "BILLSTN", "CUSTCD"), ANXRDT = "03-12-2026" } } });

            var result = repository.getBillSubmisionRequestModel_GET_ANXRDTL(new BillSubmisionRequestModel_GET_ANXRDTL { BILLSTN = "DEL", CUSTCD = "C1" });

            Assert.Equal(("DEL|C1", "03-12-2026"), (result.BillSubmision_GET_ANXRDTLdatalist.Single().ANXRNO, result.BillSubmision_GET_ANXRDTLdatalist[0].ANXRDT));
        }

        [Fact]
        public void SaveSendsTheBillsAsArrays()
        {
            string saved = null;
            // The request's USER reaches PUSER, and the three T_ names are arrays built from the
            // bill list.
            OracleStandIn.Register("cp_billsubmision.SAVEBTN", c => { saved = Inputs(c, "SUBTYP", "STBILL", "BILSUBDT", "SUBMITTO", "EMAILID", "CONTACTNO", "PUSER", "ANXRNO", "BILLSTN", "CUSTCD", "T_BILLNO", "T_BILLDT", "T_BRNCD"); return null; });

            // Each element of reqbilldatalist adds one entry to each of T_BILLNO, T_BILLDT and
            // T_BRNCD, in list order, so two bills give B1,B2 and 01-12-2026,02-12-2026 and
            // BOM,PNQ.
            var result = repository.getBillSubmisionRequestModel_Save(new BillSubmisionRequestModel_Save
            {
                SUBTYP = "H", STBILL = "Y", BILSUBDT = "04-12-2026", SUBMITTO = "Ravi", EMAILID = "r@x", CONTACTNO = "99", USER = "U1", ANXRNO = "X9", BILLSTN = "DEL", CUSTCD = "C1",
                reqbilldatalist = new() { new() { T_BILLNO = "B1", T_BILLDT = "01-12-2026", T_BRNCD = "BOM" }, new() { T_BILLNO = "B2", T_BILLDT = "02-12-2026", T_BRNCD = "PNQ" } },
            });

            Assert.Equal("H|Y|04-12-2026|Ravi|r@x|99|U1|X9|DEL|C1|B1,B2|01-12-2026,02-12-2026|BOM,PNQ", saved);
            // Status_Message stays null when ERRMSG is unset.
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void MessagesAndFailuresOfTheProcedures()
        {
            // These handlers set ERRMSG and return no cursor.
            OracleStandIn.Register("cp_billsubmision.GET_BRNCD", c => { c["ERRMSG"] = "No branch for " + c["LGNBRN"]; return null; });
            OracleStandIn.Register("cp_billsubmision.GET_BILDTL", c => { c["ERRMSG"] = "No bills"; return null; });
            OracleStandIn.Register("cp_billsubmision.SAVEBTN", c => { c["ERRMSG"] = "Already submitted"; return null; });
            // This handler throws instead of answering.
            OracleStandIn.Register("cp_billsubmision.GET_ANXRDTL", c => throw new InvalidOperationException("ORA-00942"));

            var branches = repository.getBillSubmisionRequestModel_GetBranch(new BillSubmisionRequestModel_GetBranch { LGNBRN = "BOM" });
            var bills = repository.getBillSubmisionRequestModel_GetBilldtl(new BillSubmisionRequestModel_GetBilldtl());

            Assert.Equal("No branch for BOM", branches.Error.Status_Message);
            // With ERRMSG set, the branch list stays null and the message fills Error.
            Assert.Null(branches.BillSubmision_GetBranchdatalist);
            Assert.Equal("No bills", bills.Error.Status_Message);
            Assert.Equal("Already submitted", repository.getBillSubmisionRequestModel_Save(new BillSubmisionRequestModel_Save()).Status_Message);
            // The handler's exception is expected to reach the caller unchanged rather than
            // becoming an Error.
            Assert.Equal("ORA-00942", Assert.Throws<InvalidOperationException>(() => repository.getBillSubmisionRequestModel_GET_ANXRDTL(new BillSubmisionRequestModel_GET_ANXRDTL())).Message);
        }
    }
}
