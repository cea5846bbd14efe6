/*
 * Tests ISellanexTextFileRepository against the CP_TATATEXTFILE_RPT procedures: the customer
 * lookup and the text-file rows. The expected status codes are 200 when rows arrive, 202 when the
 * procedure writes ERRMSG, and 201 with "No Data Found !" when the cursor has no rows.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class SellanexTextFileRepositoryTests : RepositoryTests<ISellanexTextFileRepository>
    {
        [Fact]
        public void CustomersAndTextFileRows()
        {
            OracleStandIn.Register("CP_TATATEXTFILE_RPT.GET_CUSTCD", c => new[] { new[] { new { CUSTCD = c["LGNBRN"] } } });
            // CNSNO joins RDOPT, FDATE and TDATE, so "A", "f" and "t" give "A|f|t".
            OracleStandIn.Register("CP_TATATEXTFILE_RPT.BTN_SHOW", c => new[] { new[] { new { CUSTCD = c["CUSTCD"], CNSNO = $"{c["RDOPT"]}|{c["FDATE"]}|{c["TDATE"]}" } } });
            var c = repository.GetTTFCustomers(new SellanexTextFileRequestVM.TTFCustomers { LGNBRN = "B" });
            var r = repository.ShowTTFData(new SellanexTextFileRequestVM.TTFShow { RDOPT = "A", FDATE = "f", TDATE = "t", CUSTCD = "C" });
            // A lookup that returns rows is expected to carry Status_Code "200".
            Assert.Equal("B 200", $"{c.tTFCustomerDatas[0].CUSTCD} {c.Error.Status_Code}");
            Assert.Equal("C A|f|t SUCCESS", $"{r.tTFShowDatas[0].CUSTCD} {r.tTFShowDatas[0].CNSNO} {r.Error.Status_Message}");
        }

        [Fact]
        public void MessageOrNoRows()
        {
            // Both a message and an empty table come back; the message takes precedence, giving
            // code 202.
            OracleStandIn.Register("CP_TATATEXTFILE_RPT.GET_CUSTCD", c => { c["ERRMSG"] = "Bad " + c["LGNBRN"]; return new[] { new DataTable() }; });
            // The table has a CUSTCD column but no rows, which is the case expected to give code
            // 201.
            OracleStandIn.Register("CP_TATATEXTFILE_RPT.BTN_SHOW", c => new[] { new DataTable { Columns = { "CUSTCD" } } });
            var e = repository.GetTTFCustomers(new SellanexTextFileRequestVM.TTFCustomers { LGNBRN = "X" }).Error;
            var none = repository.ShowTTFData(new SellanexTextFileRequestVM.TTFShow()).Error;
            Assert.Equal(("Bad X", "202", "No Data Found !", "201"), (e.Status_Message, e.Status_Code, none.Status_Message, none.Status_Code));
        }
    }
}
