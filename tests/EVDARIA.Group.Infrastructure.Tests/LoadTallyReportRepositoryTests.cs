/*
 * Tests the load tally report repository through handlers registered for the cp_loadtally_rpt
 * procedures. Each handler echoes its inputs into the returned rows or outputs. The expected
 * strings show Inputs joining the named values with '|', so every assertion checks both parameter
 * binding and column mapping. Several procedures return more than one cursor, and the tests fix
 * which cursor fills which list. Others set FLG or FLGSTA, which the result is expected to carry
 * even when ERRMSG replaces the data.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class LoadTallyReportRepositoryTests : RepositoryTests<ILoadTallyReportRepository>
    {
        [Fact]
        public void PickupPointsAndShipTosOfACustomer()
        {
            // The first cursor must map to the pickup list and the second to the ship-to list. If
            // they were swapped, "C1-S" would appear where "C1-P" is expected.
            OracleStandIn.Register("cp_loadtally_rpt.CUSTCD_SELECTEDINDEXCHANGED", c => new object[]
            {
                new[] { new { PKPCD = Inputs(c, "CUSTCD") + "-P", PKPNM = "Pickup" } },
                new[] { new { SHIPTOCD = Inputs(c, "CUSTCD") + "-S", SHIPTONM = "Ship to" } },
            });

            var result = repository.LoadTallyReportCustCodeChangeList(new LoadTallyReportCustCodeChangeRequestVM { CustomerCode = "C1" });

            Assert.Equal("C1-P", result.loadTallyReportCustCodeChangePkps.Single().PKPCD);
            Assert.Equal(("C1-S", "Ship to"), (result.loadTallyReportCustCodeChangeShipTos.Single().SHIPTOCD, result.loadTallyReportCustCodeChangeShipTos[0].SHIPTONM));
        }

        [Fact]
        public void ExcelRows()
        {
            // Three inputs are echoed into BRNCD, so "BOM|C1|S1" checks LoginBranch, CustomerCode
            // and ShipTo together, in that order.
            OracleStandIn.Register("cp_loadtally_rpt.BTN_EXCL", c => new[] { new[] { new { BRNCD = Inputs(c, "LGNBRN", "CUSTCD", "SHIPTO"), SHIPTO = "S1" } } });

            var result = repository.LoadTallyReportExcelDataList(new LoadTallyReportExcelDataRequestVM { LoginBranch = "BOM", CustomerCode = "C1", ShipTo = "S1" });

            Assert.Equal(("BOM|C1|S1", "S1"), (result.loadTallyReportExcelDatas.Single().BRNCD, result.loadTallyReportExcelDatas[0].SHIPTO));
        }

        [Fact]
        public void PageLoadGivesThreeListsAndTheFlag()
        {
            // PAGE_LAOD sets FLG and returns three cursors in branch, ship-to, pickup order. This
            // matches the three lists checked below.
            OracleStandIn.Register("cp_loadtally_rpt.PAGE_LAOD", c =>
            {
                c["FLG"] = "F:" + Inputs(c, "LGNBRN", "CUSTCD");
                return new object[] { new[] { new { BRNCD = c["LGNBRN"], BRNNM = "Mumbai" } }, new[] { new { SHIPTOCD = "S1", SHIPTONM = "Ship" } }, new[] { new { PKPCD = "P1", PKPNM = "Pick" } } };
            });

            var result = repository.LoadTallyReportLoadDataList(new LoadTallyReportLoadDataRequestVM { LoginBranch = "BOM", CustomerCode = "C1" });

            Assert.Equal("F:BOM|C1", result.Flag);
            Assert.Equal(("BOM", "S1", "P1"), (result.loadTallyReportLoadDataBrns.Single().BRNCD, result.loadTallyReportLoadDataShipTos.Single().SHIPTOCD, result.loadTallyReportLoadDataPkps.Single().PKPCD));
        }

        [Fact]
        public void ManifestNumbers()
        {
            // MFDT echoes TDATE, so the expected value shows the date strings reaching the result
            // as the same text they were sent as.
            OracleStandIn.Register("cp_loadtally_rpt.GET_MENIFESTNO", c => new[] { new[] { new { MFNO = Inputs(c, "CUSTCD", "FDATE", "TDATE"), MFDT = c["TDATE"] } } });

            var result = repository.LoadTallyReportMenifestList(new LoadTallyReportMenifestRequestVM { CustomerCode = "C1", FromeDate = "01-12-2026", ToDate = "05-12-2026" });

            Assert.Equal(("C1|01-12-2026|05-12-2026", "05-12-2026"), (result.loadTallyReportMenifests.Single().MFNO, result.loadTallyReportMenifests[0].MFDT));
        }

        [Fact]
        public void FirstMisReport()
        {
            // Only LGNBRN is echoed, so the expected "BOM" checks the binding of LoginBranch.
            OracleStandIn.Register("cp_loadtally_rpt.BTN_MIS1", c => new[] { new[] { new { BRNCD = Inputs(c, "LGNBRN"), CUSTCD = "C1" } } });

            var result = repository.LoadTallyReportMis1List(new LoadTallyReportMis1RequestVM { LoginBranch = "BOM" });

            Assert.Equal(("BOM", "C1"), (result.loadTallyReportMis1s.Single().BRNCD, result.loadTallyReportMis1s[0].CUSTCD));
        }

        [Fact]
        public void SecondMisReportAndItsStatusFlag()
        {
            // Both the FLGSTA output and the six echoed inputs are checked. The flag must
            // therefore be read from the call as well as from the cursor.
            OracleStandIn.Register("cp_loadtally_rpt.BTN_MIS2", c =>
            {
                c["FLGSTA"] = "Y";
                return new[] { new[] { new { BRNCD = Inputs(c, "LGNBRN", "BRNCD", "CUSTCD", "PUSER", "FDATE", "TDATE"), CUSTCD = c["CUSTCD"] } } };
            });

            var result = repository.LoadTallyReportMis2List(new LoadTallyReportMis2RequestVM { LoginBranch = "BOM", BranchCode = "PNQ", CustomerCode = "C1", Puser = "U1", FromDate = "01-12-2026", ToDate = "05-12-2026" });

            Assert.Equal("Y", result.FlagSta);
            Assert.Equal("BOM|PNQ|C1|U1|01-12-2026|05-12-2026", result.loadTallyReportMis2s.Single().BRNCD);
        }

        [Fact]
        public void MessagesKeepTheFlagsAndFailuresPropagate()
        {
            // FLG and FLGSTA are set alongside ERRMSG. The expected "N" values show that the flags
            // are still returned when the message replaces the lists.
            OracleStandIn.Register("cp_loadtally_rpt.PAGE_LAOD", c => { c["FLG"] = "N"; c["ERRMSG"] = "No branch " + c["LGNBRN"]; return null; });
            OracleStandIn.Register("cp_loadtally_rpt.BTN_MIS2", c => { c["FLGSTA"] = "N"; c["ERRMSG"] = "No data"; return null; });
            OracleStandIn.Register("cp_loadtally_rpt.BTN_MIS1", c => throw new InvalidOperationException("ORA-01403"));

            var load = repository.LoadTallyReportLoadDataList(new LoadTallyReportLoadDataRequestVM { LoginBranch = "DEL" });
            var mis2 = repository.LoadTallyReportMis2List(new LoadTallyReportMis2RequestVM());

            Assert.Equal(("No branch DEL", "N"), (load.Error.Status_Message, load.Flag));
            // With an error message, the lists are expected to stay null rather than empty.
            Assert.Null(load.loadTallyReportLoadDataBrns);
            Assert.Equal(("No data", "N"), (mis2.Error.Status_Message, mis2.FlagSta));
            Assert.Throws<InvalidOperationException>(() => repository.LoadTallyReportMis1List(new LoadTallyReportMis1RequestVM()));
        }
    }
}
