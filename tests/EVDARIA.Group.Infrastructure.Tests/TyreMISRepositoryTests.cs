using System;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.TyreMISRequestVM;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class TyreMISRepositoryTests : RepositoryTests<ITyreMISRepository>
    {
        /// <summary>
        /// Reads the named parameters of a call in the order given and joins them with slashes, so
        /// one string column can carry several inputs; FLTBRN PN, VEHNO MH12 and INSPECTDT
        /// 01-12-2026 give PN/MH12/01-12-2026.
        /// </summary>
        private static string Join(OracleCall call, params string[] names) => string.Join("/", names.Select(n => call[n]));

        [Fact]
        public void TyresOfAVehicleThreeWays()
        {
            // All three procedures use the same handler shape: one cursor with one row, whose
            // TYRNO is the procedure name, so each result shows which procedure its method
            // reached.
            foreach (var procedure in new[] { "TYRDTL_SAMEVEH", "TYRDTL_NOSCANTYRE", "TYRDTL_OTHVEH" })
                OracleStandIn.Register("cp_tyremis_rpt." + procedure, call => new[] { new[] { new { VEHNO = Join(call, "FLTBRN", "VEHNO", "INSPECTDT"), TYRNO = procedure } } });

            var same = repository.GetTyreMISaveVehData(new TyreMISaveVeh { FLTBRN = "PN", VEHNO = "MH12", INSPECTDT = "01-12-2026" });
            var noScan = repository.GetTyreMISNonScanData(new TyreMISNonScan { FLTBRN = "PN", VEHNO = "MH14", INSPECTDT = "02-12-2026" }).tyreMISNonScanDatas.Single();
            var other = repository.GetTyreMISOthVehData(new TyreMISOthVeh { FLTBRN = "NS", VEHNO = "MH15", INSPECTDT = "03-12-2026" }).tyreMISOthVehDatas.Single();

            Assert.Equal(("PN/MH12/01-12-2026", "TYRDTL_SAMEVEH"), (same.tyreMISaveVehDatas.Single().VEHNO, same.tyreMISaveVehDatas[0].TYRNO));
            // A result that has rows carries SUCCESS and 200 in its Error part.
            Assert.Equal(("SUCCESS", "200"), (same.Error.Status_Message, same.Error.Status_Code));
            Assert.Equal(("PN/MH14/02-12-2026", "TYRDTL_NOSCANTYRE"), (noScan.VEHNO, noScan.TYRNO));
            Assert.Equal(("NS/MH15/03-12-2026", "TYRDTL_OTHVEH"), (other.VEHNO, other.TYRNO));
        }

        [Fact]
        public void ExportInThreeCursors()
        {
            // BTN_EXPORT returns three cursors whose rows are of different types, hence object[];
            // the repository must map them in order to its first, second and third export lists.
            OracleStandIn.Register("cp_tyremis_rpt.BTN_EXPORT", call => new object[]
            {
                new[] { new { RGNCD = (string)call["RGNCD"], BRNCD = Join(call, "RDOPT", "PUSER", "UPTODT") } },
                new[] { new { BRNCD = (string)call["BRNCD"], VEHNO = "MH12" } },
                new[] { new { VEHNO = "MH12", TYRNO = "T1" }, new { VEHNO = "MH12", TYRNO = "T2" } },
            });

            var result = repository.GetTyreMISExportData(new TyreMISExport { RDOPT = "A", PUSER = "U1", RGNCD = "W", UPTODT = "31-12-2026", BRNCD = "PN" });

            Assert.Equal(("W", "A/U1/31-12-2026"), (result.tyreMISExport1Datas.Single().RGNCD, result.tyreMISExport1Datas[0].BRNCD));
            Assert.Equal(("PN", "MH12"), (result.tyreMISExport2Datas.Single().BRNCD, result.tyreMISExport2Datas[0].VEHNO));
            // Both rows of the third cursor arrive, in cursor order.
            Assert.Equal(new[] { "T1", "T2" }, result.tyreMISExport3Datas.Select(t => t.TYRNO));
            Assert.Equal("200", result.Error.Status_Code);
        }

        [Fact]
        public void FleetsProcessAndTyreMis()
        {
            OracleStandIn.Register("cp_tyremis_rpt.GET_FLTDTL", call => new[] { new[] { new { FLTNO = "F1", VEHNO = (string)call["BRNCD"] } } });
            OracleStandIn.Register("cp_tyremis_rpt.BTN_PROCESS", call => new[] { new[] { new { FLTNO = (string)call["FLTNO"], VEHNO = Join(call, "RDOPT", "LGNBRN", "PUSER", "RGNCD", "UPTODT", "BRNCD") } } });
            OracleStandIn.Register("cp_tyremis_rpt.BTN_TYRMIS", call => new[] { new[] { new { FLTBRN = (string)call["FLTBRN"], VEHNO = Join(call, "RDOPT", "RGNCD", "UPTODT", "PUSER", "PBRN") } } });

            var fleet = repository.GetTyreMISFleetData(new TyreMISFleetDetails { BRNCD = "PN" }).tyreMISFleetDatas.Single();
            var process = repository.GetTyreMISProcessData(new TyreMISProcess { RDOPT = "A", LGNBRN = "HO", PUSER = "U1", RGNCD = "W", FLTNO = "F1", UPTODT = "31-12-2026", BRNCD = "PN" }).tyreMISProcessDatas.Single();
            var mis = repository.GetTyreMISBtnData(new TyreMISBtn { RDOPT = "B", RGNCD = "W", FLTBRN = "PN", UPTODT = "31-12-2026", PUSER = "U1", PBRN = "HO" }).tyreMISBtnDatas.Single();

            Assert.Equal(("F1", "PN"), (fleet.FLTNO, fleet.VEHNO));
            // The slash order is only the order in which the handler reads the names, so a field
            // bound under the wrong parameter name changes one piece of the joined string.
            Assert.Equal(("F1", "A/HO/U1/W/31-12-2026/PN"), (process.FLTNO, process.VEHNO));
            Assert.Equal(("PN", "B/W/31-12-2026/U1/HO"), (mis.FLTBRN, mis.VEHNO));
        }

        [Fact]
        public void MessageNoRowsAndFailure()
        {
            // Setting the ERRMSG output and returning no cursor stands for a procedure that
            // reports a message; the text includes the bound BRNCD.
            OracleStandIn.Register("cp_tyremis_rpt.GET_FLTDTL", call => { call["ERRMSG"] = "No fleet at " + call["BRNCD"]; return null; });
            OracleStandIn.Register("cp_tyremis_rpt.BTN_EXPORT", call => { call["ERRMSG"] = "Export failed"; return null; });
            // A cursor of the right row type that holds no rows, built by selecting over an empty
            // array.
            OracleStandIn.Register("cp_tyremis_rpt.BTN_PROCESS", call => new[] { Array.Empty<object>().Select(_ => new { FLTNO = "" }) });
            OracleStandIn.Register("cp_tyremis_rpt.BTN_TYRMIS", call => throw new InvalidOperationException("ORA-00942"));

            var fleet = repository.GetTyreMISFleetData(new TyreMISFleetDetails { BRNCD = "XX" });
            var export = repository.GetTyreMISExportData(new TyreMISExport());
            var process = repository.GetTyreMISProcessData(new TyreMISProcess());

            // A message gives 202 with the procedure's text and no data list; an empty cursor
            // gives 201 with the fixed No Data Found ! text.
            Assert.Equal(("No fleet at XX", "202"), (fleet.Error.Status_Message, fleet.Error.Status_Code));
            Assert.Null(fleet.tyreMISFleetDatas);
            Assert.Equal(("Export failed", "202"), (export.Error.Status_Message, export.Error.Status_Code));
            Assert.Null(export.tyreMISExport1Datas);
            Assert.Equal(("No Data Found !", "201"), (process.Error.Status_Message, process.Error.Status_Code));
            Assert.Null(process.tyreMISProcessDatas);
            Assert.Throws<InvalidOperationException>(() => repository.GetTyreMISBtnData(new TyreMISBtn()));
        }
    }
}
