using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.SRSInventoryAppRequestVM;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class SRSInventoryAppRepositoryTests : RepositoryTests<ISRSInventoryAppRepository>
    {
        /// <summary>
        /// Package prefix shared by every procedure name registered in this class.
        /// </summary>
        private const string Pkg = "CP_SRS_INVENTORY_APRVL.";

        [Fact]
        public void GridOfACostCentreWithItsUrl()
        {
            OracleStandIn.Register(Pkg + "GRID_BIND", call =>
            {
                // HTTPURL is an output parameter, and the test expects it both in result.HTTPURL
                // and as the status message.
                call["HTTPURL"] = "http://img/" + call["COSTCD"];
                // The two rows have distinct TYP and qty values, so the later assertions can check
                // that row order and each column are kept.
                return new[] { new[] { new { TYP = "I", docno = call["COSTCD"] + "/1", qty = "2" }, new { TYP = "R", docno = call["COSTCD"] + "/2", qty = "3" } } };
            });

            var result = repository.GetSRSInvAppGridData(new SRSInvAppGridBind { COSTCD = "C7" });

            Assert.Equal(new[] { "C7/1", "C7/2" }, result.sRSInvAppGridBindDatas.Select(r => r.docno));
            Assert.Equal(("R", "3"), (result.sRSInvAppGridBindDatas[1].TYP, result.sRSInvAppGridBindDatas[1].qty));
            // On success the grid result carries the URL as its status message, paired with code
            // 200.
            Assert.Equal(("http://img/C7", "http://img/C7", "200"), (result.HTTPURL, result.Error.Status_Message, result.Error.Status_Code));
        }

        [Fact]
        public void ReferenceNumber()
        {
            // UPDNO is derived from the inputs: "BOM" plus "IN" is 5 characters, times 10 gives
            // 50. That proves both BRNCD and DTYP arrive.
            OracleStandIn.Register(Pkg + "GET_REFNO", call => { call["UPDNO"] = $"{call["BRNCD"]}{call["DTYP"]}".Length * 10; return null; });

            var result = repository.GetSRSInvAppRefNoList(new SRSInvAppRefNo { BRNCD = "BOM", DTYP = "IN" });

            Assert.Equal((50, "SUCCESS", "200"), (result.UPDNO, result.Error.Status_Message, result.Error.Status_Code));
        }

        [Fact]
        public void RejectApproveAndSubmit()
        {
            var got = new List<string>();
            OracleStandIn.Register(Pkg + "REJ_SRSINV", call => { got.Add(Got(call, "COSTCD")); call["ERRMSG"] = "Record Saved Successfully"; return null; });
            // The header fields come first, then the detail fields TYP, QTY, RATE and ITMCD. Per
            // the expected string, each detail field carries the values of all rows joined with
            // plus signs.
            OracleStandIn.Register(Pkg + "APPR_SRSINV", call => { got.Add(Got(call, "BRNCD,COSTCD,TOTAMT,INDNO,USER,TYP,QTY,RATE,ITMCD")); call["ERRMSG"] = "Record Saved Successfully"; return null; });
            OracleStandIn.Register(Pkg + "BTN_SUBMIT", call => { got.Add(Got(call, "COSTCD,USER")); call["ERRMSG"] = "Record Saved Successfully"; return null; });

            var results = new[]
            {
                repository.SaveSRSInvAppRejact(new SRSInvAppRejact { COSTCD = "C1" }),
                repository.SaveSRSInvApprove(new SRSInvApprv { BRNCD = "BOM", COSTCD = "C2", TOTAMT = 12.5, INDNO = "N1", USER = "U1",
                    sRSInvAppDs = new List<SRSInvAppD> { new SRSInvAppD { TYP = "I", QTY = 2, RATE = 1.5, ITMCD = "T1" }, new SRSInvAppD { TYP = "R", QTY = 3, RATE = 3, ITMCD = "T2" } } }),
                repository.SaveSRSInvAppSubmit(new SRSInvSubmit { COSTCD = "C3", USER = "U3" }),
            };

            // Entries follow the call order: reject, approve, submit. In the approve entry, I+R,
            // 2+3, 1.5+3 and T1+T2 come from the two SRSInvAppD rows, so both rows reach a single
            // procedure call.
            Assert.Equal(new[] { "C1", "BOM|C2|12.5|N1|U1|I+R|2+3|1.5+3|T1+T2", "C3|U3" }, got);
            // Every one of the three saves must return SUCCESS with code 200.
            Assert.All(results, r => Assert.Equal(("SUCCESS", "200"), (r.Status_Message, r.Status_Code)));
        }

        [Fact]
        public void BranchesAndReferenceIds()
        {
            // BRNCD and BRNNM are derived from ACNTRCD, so "WR" gives "WR1" and "First of WR".
            // That proves the centre code is passed.
            OracleStandIn.Register(Pkg + "GET_BRN", call => new[] { new[] { new { BRNCD = call["ACNTRCD"] + "1", BRNNM = "First of " + call["ACNTRCD"] } } });
            OracleStandIn.Register(Pkg + "GET_REFID", call => new[] { new[] { new { REFID = call["BRNCD"] + "/1" }, new { REFID = call["BRNCD"] + "/2" } } });

            var branches = repository.GetSRSInvBranches(new SRSInvBranches { ACNTRCD = "WR" });
            var refIds = repository.GetSRSInvRefId(new SRSInvRefId { BRNCD = "DEL" });

            // Single() also checks that exactly one branch row came back.
            Assert.Equal(("WR1", "First of WR", "200"), (branches.sRSInvBranchesDatas.Single().BRNCD, branches.sRSInvBranchesDatas[0].BRNNM, branches.Error.Status_Code));
            Assert.Equal(new[] { "DEL/1", "DEL/2" }, refIds.sRSInvRefIdDatas.Select(r => r.REFID));
            Assert.Equal("SUCCESS", refIds.Error.Status_Message);
        }

        [Fact]
        public void MessagesNoRowsAndFailures()
        {
            OracleStandIn.Register(Pkg + "GRID_BIND", call => { call["ERRMSG"] = "Bad cost centre " + call["COSTCD"]; return null; });
            OracleStandIn.Register(Pkg + "GET_REFNO", call => { call["ERRMSG"] = "No series"; return null; });
            OracleStandIn.Register(Pkg + "REJ_SRSINV", call => { call["ERRMSG"] = "Already rejected"; return null; });
            // Selecting from an empty array yields a typed cursor with no rows. The repository
            // reports that as No Data Found/201 and leaves the list null.
            OracleStandIn.Register(Pkg + "GET_BRN", call => new[] { Array.Empty<object>().Select(_ => new { BRNCD = "" }) });
            OracleStandIn.Register(Pkg + "GET_REFID", call => { call["ERRMSG"] = "No branch"; return null; });
            // This exception is expected to reach the caller with its message, so the submit call
            // is made only inside Assert.Throws.
            OracleStandIn.Register(Pkg + "BTN_SUBMIT", call => throw new InvalidOperationException("ORA-00001"));

            var grid = repository.GetSRSInvAppGridData(new SRSInvAppGridBind { COSTCD = "X" });
            var refNo = repository.GetSRSInvAppRefNoList(new SRSInvAppRefNo());
            var reject = repository.SaveSRSInvAppRejact(new SRSInvAppRejact());
            var branches = repository.GetSRSInvBranches(new SRSInvBranches());
            var refIds = repository.GetSRSInvRefId(new SRSInvRefId());

            Assert.Equal(("Bad cost centre X", "202"), (grid.Error.Status_Message, grid.Error.Status_Code));
            Assert.Null(grid.sRSInvAppGridBindDatas);
            // UPDNO stays 0 when the procedure sets only ERRMSG.
            Assert.Equal(("No series", "202", 0), (refNo.Error.Status_Message, refNo.Error.Status_Code, refNo.UPDNO));
            Assert.Equal(("Already rejected", "202"), (reject.Status_Message, reject.Status_Code));
            Assert.Equal(("No Data Found", "201"), (branches.Error.Status_Message, branches.Error.Status_Code));
            Assert.Null(branches.sRSInvBranchesDatas);
            Assert.Equal(("No branch", "202"), (refIds.Error.Status_Message, refIds.Error.Status_Code));
            Assert.Equal("ORA-00001", Assert.Throws<InvalidOperationException>(() => repository.SaveSRSInvAppSubmit(new SRSInvSubmit())).Message);

            OracleStandIn.Register(Pkg + "GRID_BIND", call => new[] { Array.Empty<object>().Select(_ => new { INVNO = "" }) });
            var empty = repository.GetSRSInvAppGridData(new SRSInvAppGridBind());
            // An empty grid cursor gives No Data Found with 201, the same as for branches.
            Assert.Equal(("No Data Found", "201"), (empty.Error.Status_Message, empty.Error.Status_Code));
        }
    }
}
