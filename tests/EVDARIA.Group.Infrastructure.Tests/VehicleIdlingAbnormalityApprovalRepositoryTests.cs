/*
 * Checks that the idling-abnormality approval repository binds request properties to the
 * CP_ABNORMALITY_APP procedures by name and maps their rows. It also checks that submit flattens
 * the approval rows into parallel arrays. Handlers read inputs directly with call[...] and combine
 * them into column values, so each assertion shows which property fills which parameter. A
 * successful read is expected to leave Error null. The last test covers a procedure message, an
 * empty result set reported as No Data Found, and an exception that escapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class VehicleIdlingAbnormalityApprovalRepositoryTests : RepositoryTests<IVehicleIdlingAbnormalityApprovalRepository>
    {
        [Fact]
        public void GpsDataOfAVehicle()
        {
            // GPSDT joins the from and to dates with '..', which shows FromDate goes to V_FRMDT
            // and ToDate to V_TODT.
            OracleStandIn.Register("CP_ABNORMALITY_APP.GPS_DATA", call => new[] { new[] { new { REGIS = call["V_REGIS"], GPSDT = $"{call["V_FRMDT"]}..{call["V_TODT"]}", LOCATION = "Pune" } } });

            var result = repository.VehicleIdlingAbnormalityApprovalGpsDataList(new VehicleIdlingAbnormalityApprovalGpsDataRequestVM { FromDate = "01-12-2026", ToDate = "02-12-2026", RegistrationNo = "MH12" });

            var row = result.vehicleIdlingAbnormalityApprovalGpsDatas.Single();
            Assert.Equal(("MH12", "01-12-2026..02-12-2026", "Pune"), (row.REGIS, row.GPSDT, row.LOCATION));
            Assert.Null(result.Error);
        }

        [Fact]
        public void RegionsBranchesAndFleetData()
        {
            OracleStandIn.Register("CP_ABNORMALITY_APP.REGN_DATA", call => new[] { new[] { new { RGNCD = call["V_REGN"], RGNNM = "West" } } });
            // Both rows are built from V_BRN, so PN gives PN1 and PN2 in that order.
            OracleStandIn.Register("CP_ABNORMALITY_APP.BRN_DATA", call => new[] { new[] { new { BRNCD = call["V_BRN"] + "1", BRNNM = "Pune" }, new { BRNCD = call["V_BRN"] + "2", BRNNM = "Nasik" } } });
            OracleStandIn.Register("CP_ABNORMALITY_APP.GET_DATA", call => new[] { new[] { new { FLTNO = call["V_FLTNO"], FRMDT = "01-12-2026", TODT = "02-12-2026" } } });

            var regions = repository.VehicleIdlingAbnormalityApprovalRegionDataList(new VehicleIdlingAbnormalityRegionDataRequestVM { RegionCode = "W" });
            var branches = repository.VehicleIdlingAbnormalityApprovalBranchDataList(new VehicleIdlingAbnormalityBranchDataRequestVM { BranchCode = "PN" });
            var data = repository.VehicleIdlingAbnormalityApprovalDataList(new VehicleIdlingAbnormalityRequestDataVM { FleetNo = "F9" });

            Assert.Equal(("W", "West"), (regions.vehicleIdlingAbnormalityRegionDatas.Single().RGNCD, regions.vehicleIdlingAbnormalityRegionDatas[0].RGNNM));
            Assert.Equal(new[] { "PN1", "PN2" }, branches.vehicleIdlingAbnormalityBranchDatas.Select(b => b.BRNCD));
            Assert.Equal(("F9", "02-12-2026"), (data.vehicleIdlingAbnormalityDatas.Single().FLTNO, data.vehicleIdlingAbnormalityDatas[0].TODT));
            // The ?? chain yields null only when all three Error values are null.
            Assert.Null(regions.Error ?? branches.Error ?? data.Error);
        }

        [Fact]
        public void DataOfADocument()
        {
            // DOCNO joins region, branch and document number with '/', so W, PN and D7 give
            // W/PN/D7.
            OracleStandIn.Register("CP_ABNORMALITY_APP.GET_DATA1", call => new[] { new[] { new { FLTNO = call["V_FLTNO"], DOCNO = $"{call["V_REGN"]}/{call["V_BRN"]}/{call["V_DOCNO"]}", FRMDT = "01-12-2026" } } });

            var row = repository.VehicleIdlingAbnormalityDataList1(new VehicleIdlingAbnormalityApprovalData1RequestVM { FltNo = "F9", RegionCode = "W", BranchCode = "PN", DocNo = "D7" }).vehicleIdlingAbnormalityData1s.Single();

            Assert.Equal(("F9", "W/PN/D7", "01-12-2026"), (row.FLTNO, row.DOCNO, row.FRMDT));
        }

        [Fact]
        public void SubmitSendsEachRowAsArrays()
        {
            var seen = new List<string>();
            // The handler records one entry for the header fields and then one entry per array
            // input, in a fixed order.
            OracleStandIn.Register("CP_ABNORMALITY_APP.BTN_SUBMIT", call =>
            {
                // Header inputs are single values joined with '|'.
                seen.Add(string.Join("|", new[] { "V_REGN", "V_BRN", "V_FLTNO", "LGNUSR", "LGNBRN" }.Select(n => call[n])));
                // Each listed input is cast to string[], so the test fails if the repository sends
                // any of them as anything other than a string array.
                seen.AddRange(new[] { "V_FRMDT", "V_FRMHH", "V_FRMMI", "V_TODT", "V_TOHH", "V_TOMI", "V_DOCNO", "V_APPFLG", "V_RSN", "V_RMKS", "V_FRMLOC", "V_DOCTYP", "V_SRNO", "V_DOCBRN", "V_VOUDT", "V_RSNRMKS" }
                    .Select(n => string.Join(",", (string[])call[n])));
                return null;
            });
            // Builds a row whose sixteen fields each carry a two-letter prefix plus the row tag,
            // so every array element can be traced to its property and its row.
            VehicleIdlingAbnormalityApprovalSaveData Row(string s) => new() { FrmDate = "fd" + s, Frmhh = "fh" + s, Frmmi = "fm" + s, Todt = "td" + s, Tohh = "th" + s, Tomi = "tm" + s, Docno = "dn" + s, Appflg = "af" + s,
                Resion = "rs" + s, Remarks = "rm" + s, FrmLoc = "fl" + s, DocType = "dt" + s, SrNo = "sn" + s, DocBrn = "db" + s, VouDate = "vd" + s, ResionRemarks = "rr" + s };

            var result = repository.VehicleIdlingAbnormalityApprovalSaveData(new VehicleIdlingAbnormalityApprovalSaveDataVM { Region = "W", Branch = "PN", Fltno = "F9", LoginUser = "U1", LoginBranch = "HO", vehicleIdlingAbnormalityApprovalSaveDatas = new() { Row("1"), Row("2") } });

            // For example, fd1,fd2 shows V_FRMDT holding FrmDate of row 1 and then of row 2, in
            // list order.
            Assert.Equal(new[] { "W|PN|F9|U1|HO", "fd1,fd2", "fh1,fh2", "fm1,fm2", "td1,td2", "th1,th2", "tm1,tm2", "dn1,dn2", "af1,af2", "rs1,rs2", "rm1,rm2", "fl1,fl2", "dt1,dt2", "sn1,sn2", "db1,db2", "vd1,vd2", "rr1,rr2" }, seen);
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void MessageNoRowsAndFailure()
        {
            OracleStandIn.Register("CP_ABNORMALITY_APP.GPS_DATA", call => { call["MSG"] = "No GPS for " + call["V_REGIS"]; return null; });
            OracleStandIn.Register("CP_ABNORMALITY_APP.BTN_SUBMIT", call => { call["MSG"] = "Already approved"; return null; });
            // A result set with no rows.
            OracleStandIn.Register("CP_ABNORMALITY_APP.REGN_DATA", call => new[] { Array.Empty<object>().Select(_ => new { RGNCD = "" }) });
            OracleStandIn.Register("CP_ABNORMALITY_APP.GET_DATA1", call => throw new InvalidOperationException("ORA-00942"));

            var gps = repository.VehicleIdlingAbnormalityApprovalGpsDataList(new VehicleIdlingAbnormalityApprovalGpsDataRequestVM { RegistrationNo = "MH12" });
            var save = repository.VehicleIdlingAbnormalityApprovalSaveData(new VehicleIdlingAbnormalityApprovalSaveDataVM());
            var regions = repository.VehicleIdlingAbnormalityApprovalRegionDataList(new VehicleIdlingAbnormalityRegionDataRequestVM { RegionCode = "W" });

            Assert.Equal("No GPS for MH12", gps.Error.Status_Message);
            Assert.Null(gps.vehicleIdlingAbnormalityApprovalGpsDatas);
            Assert.Equal("Already approved", save.Status_Message);
            // A set with no rows gives the fixed message No Data Found and a null list, while a
            // procedure message is passed through as written.
            Assert.Equal("No Data Found", regions.Error.Status_Message);
            Assert.Null(regions.vehicleIdlingAbnormalityRegionDatas);
            Assert.Throws<InvalidOperationException>(() => repository.VehicleIdlingAbnormalityDataList1(new VehicleIdlingAbnormalityApprovalData1RequestVM()));
        }
    }
}
