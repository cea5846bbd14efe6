/*
 * Checks the branch-hierarchy repository: region, controlling-centre, accounting-centre and branch
 * lookups backed by CP_COMBRN_PKG, CP_BRANCH_PKG and CP_BRN_COMMON_FRT procedures. Most tests
 * register a handler that echoes its inputs into a row, so each BRNCD value shows which request
 * fields were sent and in what order. GetRegion, GetBranch and GetBranchList return a DataTable.
 * GetControlling and the CM methods return typed lists with an Error. The last test covers the
 * p_error and MSG outputs, empty cursors and an exception thrown by a procedure.
 */
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class CommonCMBranchRepositoryTests : RepositoryTests<ICommonCMBranchRepository>
    {
        // A procedure whose one cursor holds a row made of the inputs it received, joined by '/'.
        private static void Echo(string procedure, params string[] inputs) =>
            OracleStandIn.Register(procedure, call => new[] { new[] { new { BRNCD = string.Join("/", inputs.Select(n => call[n])), BRNNM = procedure } } });

        [Fact]
        public void RegionsAndBranchesAsTables()
        {
            Echo("CP_COMBRN_PKG.cp_get_region", "DIV_CODE");
            Echo("CP_COMBRN_PKG.cp_get_branch", "DIV_CODE", "regn_code", "acntr_code", "contr_code");
            // GetBranchList sends DIVCD, V_TYPE, V_REGN, V_ACNTR, V_CNTR and V_BRN. Its integer
            // DivisionCode 4 shows up as "4" in the joined key.
            Echo("CP_BRN_COMMON_FRT", "DIVCD", "V_TYPE", "V_REGN", "V_ACNTR", "V_CNTR", "V_BRN");

            var regions = repository.GetRegion(new CommonCMBranchRegionRequestVM { divCode = "1" });
            var branches = repository.GetBranch(new CommonCMBranchBrnRequestVM { DivCode = "1", RegionCode = "W", AcntrCode = "AC", CntrCode = "CN" });
            var list = repository.GetBranchList(new CommonCMBranchGetBranchListRequestVM { DivisionCode = 4, Type = "B", RegionCode = "W", AcntrCode = "AC", ControllingCode = "CN", BranchCode = "PN" });

            Assert.Equal(("1", "CP_COMBRN_PKG.cp_get_region"), (regions.Rows.Cast<DataRow>().Single()["BRNCD"], regions.Rows[0]["BRNNM"]));
            Assert.Equal("1/W/AC/CN", branches.Rows.Cast<DataRow>().Single()["BRNCD"]);
            Assert.Equal("4/B/W/AC/CN/PN", list.Rows.Cast<DataRow>().Single()["BRNCD"]);
        }

        [Fact]
        public void ControllingAndAccountingCentres()
        {
            // The two cursors map in order to branchCntrs and branchAcCntrs. CntrCode reaches the
            // procedure as CNTRCD, and AcCntrCode reaches it as ACNTR.
            OracleStandIn.Register("cp_combrn_pkg.cp_get_cntr", call => new object[]
            {
                new[] { new { CNTRCD = $"{call["DIV_CODE"]}/{call["regn_code"]}/{call["CNTRCD"]}", CNTRNM = "Pune" } },
                new[] { new { ACNTRCD = (string)call["ACNTR"], ACNTRNM = "Pune AC" } },
            });

            var result = repository.GetControlling(new CommonCMBranchControllingRequestVM { DivCode = "1", RegionCode = "W", CntrCode = "CN", AcCntrCode = "AC" });

            Assert.Equal(("1/W/CN", "Pune"), (result.branchCntrs.Single().CNTRCD, result.branchCntrs[0].CNTRNM));
            Assert.Equal(("AC", "Pune AC"), (result.branchAcCntrs.Single().ACNTRCD, result.branchAcCntrs[0].ACNTRNM));
            // Error stays null when the procedure does not write p_error.
            Assert.Null(result.Error);
        }

        [Fact]
        public void BranchMasterLists()
        {
            Echo("CP_BRANCH_PKG.cp_get_region", "DIV_CODE", "regn_code");
            // CMGetControlling takes the same request type as GetControlling, but sends the
            // controlling code as cntr_code instead of CNTRCD.
            Echo("CP_BRANCH_PKG.cp_get_controlling", "DIV_CODE", "regn_code", "cntr_code");
            // The accounting-centre and branch procedures receive the controlling code as
            // contr_code, unlike cp_get_controlling's cntr_code.
            Echo("CP_BRANCH_PKG.cp_get_accntr", "DIV_CODE", "regn_code", "contr_code", "acntr_code");
            Echo("CP_BRANCH_PKG.cp_get_branch", "DIV_CODE", "regn_code", "contr_code", "acntr_code", "brn_code");

            var region = repository.CMGetRegion(new CommonCMBranchRegionRequest1VM { DivCode = "1", RegionCode = "W" }).cMBranches.Single();
            var cntr = repository.CMGetControlling(new CommonCMBranchControllingRequestVM { DivCode = "1", RegionCode = "W", CntrCode = "CN" }).cMBranches.Single();
            var acntr = repository.CMGetAccntr(new CommonCMBranchAccntrRequest1VM { DivCode = "1", RegionCode = "W", CntrCode = "CN", AcntrCode = "AC" }).cMBranches.Single();
            var branch = repository.CMGetBranch(new CommonCMBranchBrnRequest1VM { DivCode = "1", RegionCode = "W", CntrCode = "CN", AcntrCode = "AC", BranchCode = "PN" }).cMBranches.Single();

            Assert.Equal(("1/W", "CP_BRANCH_PKG.cp_get_region"), (region.BRNCD, region.BRNNM));
            Assert.Equal("1/W/CN", cntr.BRNCD);
            Assert.Equal("1/W/CN/AC", acntr.BRNCD);
            Assert.Equal("1/W/CN/AC/PN", branch.BRNCD);
        }

        [Fact]
        public void ErrorsNoRowsAndFailure()
        {
            // GetRegion and GetControlling read p_error, while GetBranchList reads MSG. A
            // DataTable result then holds a single Status_Message column with the message, as with
            // DIV_CODE 9 giving "No region in 9".
            OracleStandIn.Register("CP_COMBRN_PKG.cp_get_region", call => { call["p_error"] = "No region in " + call["DIV_CODE"]; return null; });
            OracleStandIn.Register("CP_BRN_COMMON_FRT", call => { call["MSG"] = "Bad type"; return null; });
            OracleStandIn.Register("cp_combrn_pkg.cp_get_cntr", call => { call["p_error"] = "No controlling"; return null; });
            OracleStandIn.Register("CP_BRANCH_PKG.cp_get_region", call => { call["p_error"] = "Region closed"; return null; });
            // Selecting from an empty array gives a cursor with columns but no rows. CMGetBranch
            // turns it into an Error of "No Data Found" with null cMBranches, while GetBranch
            // returns an empty table.
            OracleStandIn.Register("CP_BRANCH_PKG.cp_get_branch", call => new[] { Array.Empty<object>().Select(_ => new { BRNCD = "" }) });
            OracleStandIn.Register("CP_COMBRN_PKG.cp_get_branch", call => new[] { Array.Empty<object>().Select(_ => new { BRNCD = "" }) });
            // The exception is expected to reach the caller of CMGetAccntr with its type
            // unchanged.
            OracleStandIn.Register("CP_BRANCH_PKG.cp_get_accntr", call => throw new InvalidOperationException("ORA-00942"));

            var regions = repository.GetRegion(new CommonCMBranchRegionRequestVM { divCode = "9" });
            var list = repository.GetBranchList(new CommonCMBranchGetBranchListRequestVM());
            var cntr = repository.GetControlling(new CommonCMBranchControllingRequestVM());
            var region = repository.CMGetRegion(new CommonCMBranchRegionRequest1VM());
            var branch = repository.CMGetBranch(new CommonCMBranchBrnRequest1VM());

            Assert.Equal(("Status_Message", "No region in 9"), (regions.Columns.Cast<DataColumn>().Single().ColumnName, regions.Rows[0][0]));
            Assert.Equal("Bad type", list.Rows.Cast<DataRow>().Single()["Status_Message"]);
            Assert.Equal("No controlling", cntr.Error.Status_Message);
            Assert.Null(cntr.branchCntrs);
            Assert.Equal("Region closed", region.Error.Status_Message);
            Assert.Equal("No Data Found", branch.Error.Status_Message);
            Assert.Null(branch.cMBranches);
            Assert.Equal(0, repository.GetBranch(new CommonCMBranchBrnRequestVM()).Rows.Count);
            Assert.Throws<InvalidOperationException>(() => repository.CMGetAccntr(new CommonCMBranchAccntrRequest1VM()));
        }
    }
}
