/*
 * Runs NpgsqlOperation against the PostgreSQL database reached through Settings.Configuration(),
 * with functions created in the constructor. test_branch returns one named refcursor.
 * test_branch_refs returns two refcursors and a message as OUT parameters. ProcGetDataSet and
 * ProcGetTwoTables turn the cursors into DataTables, and ConvertToList maps their columns onto the
 * SRSInv row types. Tests cover one cursor, two cursors, a message with no cursors, and two calls
 * made one after the other.
 */
using System.Data;
using System.Linq;
using EVDARIA.Group.Infrastructure.Helper;
using EVDARIA.Group.Infrastructure.Repository;
using Npgsql;
using NpgsqlTypes;
using Xunit;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.SRSInventoryAppDataVM;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class NpgsqlOperationTests
    {
        private readonly NpgsqlOperation operation = new NpgsqlOperation(new ConnectionHelper(Settings.Configuration()));

        public NpgsqlOperationTests()
        {
            // CREATE OR REPLACE lets every test instance run this script again. The cursors have
            // fixed names, branch_cursor and ref_cursor, so a call that leaves its transaction
            // open would collide with the next call that opens the same name.
            Settings.Postgres<int>(@"
CREATE OR REPLACE FUNCTION test_branch(p_brn varchar) RETURNS refcursor LANGUAGE plpgsql AS $$
DECLARE c refcursor := 'branch_cursor';
BEGIN
  OPEN c FOR SELECT p_brn AS brncd, 'Branch ' || p_brn AS brnnm;
  RETURN c;
END $$;
CREATE OR REPLACE FUNCTION test_branch_refs(p_brn varchar, OUT c1 refcursor, OUT c2 refcursor, OUT msg varchar) LANGUAGE plpgsql AS $$
BEGIN
  IF p_brn = '' THEN msg := 'Branch is required'; RETURN; END IF;
  c1 := 'branch_cursor'; OPEN c1 FOR SELECT p_brn AS brncd, 'Branch ' || p_brn AS brnnm;
  c2 := 'ref_cursor'; OPEN c2 FOR SELECT p_brn || '/' || n AS refid FROM generate_series(1, 2) n;
END $$;");
        }

        /// <summary>
        /// Builds the single varchar p_brn parameter that both functions take.
        /// </summary>
        private static NpgsqlParameter[] Branch(string code) =>
            new[] { new NpgsqlParameter("p_brn", NpgsqlDbType.Varchar) { Value = code } };

        [Fact]
        public void OneCursorIntoAList()
        {
            var data = operation.ProcGetDataSet("SELECT test_branch(@p_brn)", Branch("BOM"));

            // Single() on Tables asserts that the one cursor produced exactly one table, and the
            // second Single() asserts it holds one row.
            var branch = NpgsqlOperation.ConvertToList<SRSInvBranchesData>(data.Tables.Cast<DataTable>().Single()).Single();
            Assert.Equal(("BOM", "Branch BOM"), (branch.BRNCD, branch.BRNNM));
        }

        [Fact]
        public void TwoCursors()
        {
            var data = operation.ProcGetTwoTables("SELECT * FROM test_branch_refs(@p_brn)", Branch("DEL"));

            Assert.Equal("Branch DEL", NpgsqlOperation.ConvertToList<SRSInvBranchesData>(data.Tables[0]).Single().BRNNM);
            // The second table comes from c2, where generate_series(1, 2) yields DEL/1 and then
            // DEL/2.
            Assert.Equal(new[] { "DEL/1", "DEL/2" }, NpgsqlOperation.ConvertToList<SRSInvRefIdData>(data.Tables[1]).Select(r => r.REFID));
        }

        [Fact]
        public void MessageInsteadOfCursors()
        {
            // An empty code makes test_branch_refs set msg and return before it opens either
            // cursor.
            var data = operation.ProcGetTwoTables("SELECT * FROM test_branch_refs(@p_brn)", Branch(""));

            var table = data.Tables.Cast<DataTable>().Single();
            // With no cursors opened, the result is one table that carries msg in a Status_Message
            // column.
            Assert.Equal("Branch is required", table.Rows[0]["Status_Message"]);
        }

        [Fact]
        public void EachCallEndsItsTransaction()
        {
            operation.ProcGetTwoTables("SELECT * FROM test_branch_refs(@p_brn)", Branch("DEL"));
            // This call opens branch_cursor again, so it only succeeds if the previous call ended
            // its transaction and released that name.
            var data = operation.ProcGetDataSet("SELECT test_branch(@p_brn)", Branch("PNQ"));

            Assert.Equal("PNQ", NpgsqlOperation.ConvertToList<SRSInvBranchesData>(data.Tables[0]).Single().BRNCD);
        }
    }
}
