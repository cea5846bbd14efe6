/*
 * Tests the pending-document liability repository against CP_PENDING_DOC_DTL procedures. This
 * fixture builds its own unit of work, takes the repository from it, and calls Begin in the
 * constructor. It commits in Dispose, which xUnit calls after each test. Each handler returns rows
 * whose DOCNO echoes the date inputs and whose DOCDT is the procedure name, showing that each list
 * method calls its own procedure with the right parameters. Some methods read two cursors into P
 * and R lists. MSG outputs, empty cursors and thrown errors each lead to a different outcome.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class FrmAccountLiabilityRepositoryTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh unit of work.
        /// </summary>
        private readonly UnitOfWork unitOfWork = Settings.UnitOfWork();
        private readonly IFrmAccountLiabilityRepository repository;
        private static readonly FrmAccountLiabilityTdsOnRequestVM Period = new() { FromDate = "01-11-2026", ToDate = "30-11-2026" };

        public FrmAccountLiabilityRepositoryTests()
        {
            // The repository comes from the same unit of work that Begin opens here and Dispose
            // commits.
            repository = unitOfWork.GetRepository<IFrmAccountLiabilityRepository>();
            unitOfWork.Begin();
        }

        /// <summary>
        /// Commit runs after every test, including failing ones, because xUnit always disposes the
        /// instance.
        /// </summary>
        public void Dispose() => unitOfWork.Commit();

        // A procedure whose cursors (one per tag) each hold a document made of the inputs it received.
        private static void Documents(string procedure, string[] inputs, params string[] cursors) =>
            OracleStandIn.Register("CP_PENDING_DOC_DTL." + procedure, call => cursors.Select(tag => new[] { new { BRNCD = tag, DOCNO = string.Join("/", inputs.Select(n => call[n])), DOCDT = procedure } }));

        [Fact]
        public void ListsAsOnACbsDate()
        {
            // With a single tag, each procedure returns one cursor holding one row, so Single
            // finds exactly one.
            Documents("BTN_LCL", new[] { "V_CBSDT" }, "P");
            Documents("BTN_TCS", new[] { "V_CBSDT" }, "P");
            var request = new FrmAccountLiabilityTcsDataListRequestVM { CbsDate = "30-11-2026" };

            var lcl = repository.FrmAccountLiabilityLclDataList(request).frmAccountLiabilityLclDatas.Single();
            var tcs = repository.FrmAccountLiabilityTcsDataList(request).frmAccountLiabilityTcsDatas.Single();

            // DOCNO echoes V_CBSDT and DOCDT names the procedure, which shows the LCL list calls
            // BTN_LCL with the CBS date.
            Assert.Equal(("30-11-2026", "BTN_LCL"), (lcl.DOCNO, lcl.DOCDT));
            Assert.Equal(("30-11-2026", "BTN_TCS"), (tcs.DOCNO, tcs.DOCDT));
        }

        [Fact]
        public void ListsOfAPeriod()
        {
            // All five period procedures take V_FRMDT and V_TODT.
            foreach (var procedure in new[] { "BTN_LCL1", "BTN_LCP1", "BTN_LHC1", "BTN_LHP1", "BTN_TCS1" })
                Documents(procedure, new[] { "V_FRMDT", "V_TODT" }, "P");

            // Each list is reduced to its one row, in the same order as the procedure names
            // asserted below.
            var rows = new[]
            {
                repository.FrmAccountLiabilityLcl1DataList(Period).frmAccountLiabilityLcl1Datas.Select(r => (r.DOCNO, r.DOCDT)),
                repository.FrmAccountLiabilityLcp1DataList(Period).frmAccountLiabilityLcp1Datas.Select(r => (r.DOCNO, r.DOCDT)),
                repository.FrmAccountLiabilityLhc1DataList(Period).frmAccountLiabilityLhc1Datas.Select(r => (r.DOCNO, r.DOCDT)),
                repository.FrmAccountLiabilityLhp1DataList(Period).frmAccountLiabilityLhp1Datas.Select(r => (r.DOCNO, r.DOCDT)),
                repository.FrmAccountLiabilityTcs1DataList(Period).frmAccountLiabilityTcs1Datas.Select(r => (r.DOCNO, r.DOCDT)),
            }.Select(r => r.Single()).ToArray();

            // The from and to dates are joined with a slash, giving '01-11-2026/30-11-2026'.
            Assert.All(rows, row => Assert.Equal("01-11-2026/30-11-2026", row.Item1));
            Assert.Equal(new[] { "BTN_LCL1", "BTN_LCP1", "BTN_LHC1", "BTN_LHP1", "BTN_TCS1" }, rows.Select(r => r.Item2));
        }

        [Fact]
        public void TdsOnReadsItsFirstCursor()
        {
            // BTN_TDSON returns two cursors, tagged P and R.
            Documents("BTN_TDSON", new[] { "V_FRMDT", "V_TODT" }, "P", "R");

            var result = repository.FrmAccountLiabilityTdsOnList(Period);

            // Only the first (P) cursor is read into frmAccountLiabilityTdsOnPDatas.
            Assert.Equal(("P", "01-11-2026/30-11-2026"), (result.frmAccountLiabilityTdsOnPDatas.Single().BRNCD, result.frmAccountLiabilityTdsOnPDatas[0].DOCNO));
            // Here a successful read leaves Error null instead of filling it with a success
            // status.
            Assert.Null(result.Error);
        }

        [Fact]
        public void LhcAndTnrUpToADate()
        {
            // BTN_LHC returns two cursors and BTN_TNR returns one; both take only V_TODT.
            Documents("BTN_LHC", new[] { "V_TODT" }, "P", "R");
            Documents("BTN_TNR", new[] { "V_TODT" }, "P");
            // One request type serves both the LHC list and the TNR list.
            var request = new FrmAccountLiabilityLhcRequestVM { ToDate = "30-11-2026" };

            var lhc = repository.FrmAccountLiabilityLhcList(request);
            var tnr = repository.FrmAccountLiabilityTnrDataList(request).frmAccountLiabilityTnrDatas.Single();

            // LHC maps cursor P and cursor R to separate lists, each holding one row.
            Assert.Equal(("P", "30-11-2026"), (lhc.frmAccountLiabilityLhcPDatas.Single().BRNCD, lhc.frmAccountLiabilityLhcPDatas[0].DOCNO));
            Assert.Equal(("R", "30-11-2026"), (lhc.frmAccountLiabilityLhcRDatas.Single().BRNCD, lhc.frmAccountLiabilityLhcRDatas[0].DOCNO));
            Assert.Equal(("30-11-2026", "BTN_TNR"), (tnr.DOCNO, tnr.DOCDT));
        }

        [Fact]
        public void MessagesNoRowsAndFailure()
        {
            // These five procedures set MSG and return no cursor.
            foreach (var procedure in new[] { "BTN_LCL", "BTN_LCP1", "BTN_LHC", "BTN_TDSON", "BTN_TNR" })
                OracleStandIn.Register("CP_PENDING_DOC_DTL." + procedure, call => { call["MSG"] = procedure + " failed"; return null; });
            // BTN_TCS returns one cursor with no rows.
            OracleStandIn.Register("CP_PENDING_DOC_DTL.BTN_TCS", call => new[] { Array.Empty<object>().Select(_ => new { DOCNO = "" }) });
            // BTN_LHP1 throws an exception that carries an ORA- code.
            OracleStandIn.Register("CP_PENDING_DOC_DTL.BTN_LHP1", call => throw new InvalidOperationException("ORA-00942"));

            var lcl = repository.FrmAccountLiabilityLclDataList(new FrmAccountLiabilityTcsDataListRequestVM());
            var lcp1 = repository.FrmAccountLiabilityLcp1DataList(Period);
            var lhc = repository.FrmAccountLiabilityLhcList(new FrmAccountLiabilityLhcRequestVM());
            var tdsOn = repository.FrmAccountLiabilityTdsOnList(Period);
            var tnr = repository.FrmAccountLiabilityTnrDataList(new FrmAccountLiabilityLhcRequestVM());
            var tcs = repository.FrmAccountLiabilityTcsDataList(new FrmAccountLiabilityTcsDataListRequestVM());

            // Each MSG becomes Error.Status_Message on the matching result.
            Assert.Equal(new[] { "BTN_LCL failed", "BTN_LCP1 failed", "BTN_LHC failed", "BTN_TDSON failed", "BTN_TNR failed" },
                new[] { lcl.Error, lcp1.Error, lhc.Error, tdsOn.Error, tnr.Error }.Select(e => e.Status_Message));
            // When a message comes back, the data lists stay null rather than empty.
            Assert.Null(lcl.frmAccountLiabilityLclDatas ?? (object)lhc.frmAccountLiabilityLhcPDatas);
            // An empty cursor yields an empty list and leaves Error null, instead of a no-data
            // status.
            Assert.Empty(tcs.frmAccountLiabilityTcsDatas);
            Assert.Null(tcs.Error);
            // The repository does not catch this exception; it reaches the caller.
            Assert.Throws<InvalidOperationException>(() => repository.FrmAccountLiabilityLhp1DataList(Period));
        }
    }
}
