/*
 * Tests the KPI report repository against CP_KPI_REPORTS procedures. Branch codes and the view
 * each read two cursors into P and R lists. The customer and load lookups read one cursor each.
 * The process call only sends its date. A MSG output becomes the status message, and for the view
 * it also leaves the data lists null.
 */
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class KpiReportRepositoryTests : RepositoryTests<IKpiReportRepository>
    {
        /// <summary>
        /// This request is shared across tests. BranchCode, CustomerCode, FromDate and ToDate
        /// travel as V_BRN, V_CCD, V_FRMDT and V_TODT.
        /// </summary>
        private static readonly KpiReportBranchCodeRequestVM Request = new KpiReportBranchCodeRequestVM { BranchCode = "BOM", CustomerCode = "C1", FromDate = "01-11-2026", ToDate = "30-11-2026" };

        [Fact]
        public void BranchCodesAndViewReadTwoCursors()
        {
            // Both procedures get the same two-cursor handler. The first cursor's BRNCD echoes all
            // four inputs, and the second cursor's CUSTCD echoes the customer code.
            foreach (var name in new[] { "CP_KPI_REPORTS.BRN_CD", "CP_KPI_REPORTS.BTN_VIEW" })
                OracleStandIn.Register(name, c => new object[] { new[] { new { BRNCD = Inputs(c, "V_BRN", "V_CCD", "V_FRMDT", "V_TODT"), CUSTCD = "P" } }, new[] { new { BRNCD = "R", CUSTCD = c["V_CCD"] } } });

            var codes = repository.KpiReportBranchCodeList(Request);
            var view = repository.KpiReportViewDataList(Request);

            Assert.Equal("BOM|C1|01-11-2026|30-11-2026", codes.kpiReportBranchCodePDatas.Single().BRNCD);
            // The R list comes from the second cursor, so its CUSTCD is C1 rather than P.
            Assert.Equal("C1", codes.kpiReportBranchCodeRDatas.Single().CUSTCD);
            Assert.Equal(("BOM|C1|01-11-2026|30-11-2026", "C1"), (view.kpiReportViewDataPs.Single().BRNCD, view.kpiReportViewDataRs.Single().CUSTCD));
        }

        [Fact]
        public void CustomersAndLoadData()
        {
            OracleStandIn.Register("CP_KPI_REPORTS.DRP_CUST", c => new[] { new[] { new { CUSTCD = Inputs(c, "V_CCD", "V_BRN") } } });
            OracleStandIn.Register("CP_KPI_REPORTS.LOAD_DATA", c => new[] { new[] { new { BRNCD = Inputs(c, "ROLE_TYP", "LGNBRN") } } });
            Assert.Equal("C1|BOM", repository.KpiReportDrpCustList(new KpiReportDrpCustRequestVM { CustomerCode = "C1", BranchCode = "BOM" }).kpiReportDrpCusts.Single().CUSTCD);
            // RoleType and LoginBranch go out as ROLE_TYP and LGNBRN, giving 'A|BOM'.
            Assert.Equal("A|BOM", repository.KpiReportLoadDataList(new KpiReportLoadDataListRequestVM { RoleType = "A", LoginBranch = "BOM" }).kpiReportLoadDatas.Single().BRNCD);
        }

        [Fact]
        public void ProcessAndMessages()
        {
            string processed = null;
            OracleStandIn.Register("CP_KPI_REPORTS.BTN_PROCESS", c => { processed = Inputs(c, "V_FRMDT"); return null; });
            // Without MSG, the process result's status message is null.
            Assert.Null(repository.KpiReportProcess(new KpiReportProcessRequestVM { FromDate = "01-11-2026" }).Status_Message);
            Assert.Equal("01-11-2026", processed);

            // Registering a name again replaces its earlier handler, so the calls below hit the
            // message handlers.
            OracleStandIn.Register("CP_KPI_REPORTS.BTN_PROCESS", c => { c["MSG"] = "Already processed"; return null; });
            OracleStandIn.Register("CP_KPI_REPORTS.BTN_VIEW", c => { c["MSG"] = "No KPI"; return null; });
            Assert.Equal("Already processed", repository.KpiReportProcess(new KpiReportProcessRequestVM()).Status_Message);
            var view = repository.KpiReportViewDataList(Request);
            Assert.Equal("No KPI", view.Error.Status_Message);
            // The P list stays null when a message comes back.
            Assert.Null(view.kpiReportViewDataPs);
        }
    }
}
