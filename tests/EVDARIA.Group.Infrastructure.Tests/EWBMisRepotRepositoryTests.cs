/*
 * Tests the e-way bill MIS report repository against the GET_GSTIN and GET_DATA procedures of
 * CP_EWB_MIS. Handlers echo inputs, so integer fields such as DIVCD and V_DAYS appear as text in
 * order. The last test checks the messages and codes set for an error message and for an empty
 * report.
 */
using System.Linq;
using EVDARIA.Group.Common.RequestModel.EWBMisRepotRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class EWBMisRepotRepositoryTests : RepositoryTests<IEWBMisRepotRepository>
    {
        [Fact]
        public void GstinsOfADivision()
        {
            OracleStandIn.Register("CP_EWB_MIS.GET_GSTIN", c => new[] { new[] { new { GSTIN = Inputs(c, "COMCD", "DIVCD") } } });
            Assert.Equal("1|4", repository.GetEWBMisGSTIN(new EWBMisRepotGstin { COMCD = 1, DIVCD = 4 }).eWBMisRepotGSTINDatas.Single().GSTIN);
        }

        [Fact]
        public void ReportOfAGstin()
        {
            // The request properties share their parameter names, so this echo of nine inputs
            // checks their order and the int fields, not a renaming.
            OracleStandIn.Register("CP_EWB_MIS.GET_DATA", c => new[] { new[] { new { EWBNO = Inputs(c, "R_TYPE", "V_GSTIN", "V_FRMDT", "V_TODT", "V_BRN", "V_REGN", "V_CNTR", "DIVCD", "V_DAYS"), GSTIN = c["V_GSTIN"] } } });
            var row = repository.GetEWBMISReport(new EWBMisRepotShow { R_TYPE = "A", V_GSTIN = "27X", V_FRMDT = "01-11-2026", V_TODT = "30-11-2026", V_BRN = "BOM", V_REGN = "W", V_CNTR = "C", DIVCD = 4, V_DAYS = 3 }).eWBMisRepotShowDatas.Single();
            Assert.Equal(("A|27X|01-11-2026|30-11-2026|BOM|W|C|4|3", "27X"), (row.EWBNO, row.GSTIN));
        }

        [Fact]
        public void MessageAndNoRows()
        {
            OracleStandIn.Register("CP_EWB_MIS.GET_GSTIN", c => { c["MSG"] = "No GSTIN for " + c["DIVCD"]; return null; });
            OracleStandIn.Register("CP_EWB_MIS.GET_DATA", c => new[] { new[] { new { EWBNO = "" } }.Where(_ => false) });
            var gstins = repository.GetEWBMisGSTIN(new EWBMisRepotGstin { DIVCD = 9 });
            var report = repository.GetEWBMISReport(new EWBMisRepotShow());
            // A MSG output gives 202 with that message, while an empty report keeps 200 but sets
            // No Data Found ! and leaves the list null.
            Assert.Equal(("No GSTIN for 9", "202"), (gstins.Error.Status_Message, gstins.Error.Status_Code));
            Assert.Equal(("No Data Found !", "200"), (report.Error.Status_Message, report.Error.Status_Code));
            Assert.Null(report.eWBMisRepotShowDatas);
        }
    }
}
