/*
 * Tests the user-access lookup for three divisions: two answered by a registered Oracle handler
 * and one by a PostgreSQL procedure that the test creates. Each test first sets up the handler or
 * procedure, then calls BeginCon with a division code, then calls User with the same code. User
 * turns the response into one string: either the error message or the first row's code and name.
 * xUnit builds a new instance for each test and disposes it afterwards, so each test commits its
 * own unit of work once.
 */
using System;
using System.Data;
using EVDARIA.Group.Common.RequestModel.SupportModuleRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class SupportModuleRepositoryTests : IDisposable
    {
        /// <summary>
        /// Oracle handlers for divisions 1 and 9 are registered under this package-qualified
        /// procedure name.
        /// </summary>
        private const string Proc = "CP_SUPPORT_ACTIVITY.SUPPORT_ACTIVITY_USER_ACCESS";
        private readonly UnitOfWork unitOfWork = Settings.UnitOfWork();
        private readonly ISupportModuleRepository repository;

        public SupportModuleRepositoryTests() => repository = unitOfWork.GetRepository<ISupportModuleRepository>();

        public void Dispose() => unitOfWork.Commit();

        private string User(string division, string code)
        {
            var r = repository.GetUserAccessDtl(new SupportModuleUserAccessDtl { DivisionCode = division, CC = "C", DC = "D", UCODE = code });
            // A non-null Error takes precedence; only otherwise is row 0 read. For example, UCODE
            // "U7" with USRNM "C|D" gives "U7 C|D".
            return r.Error?.Status_Message ?? r.GetUserAccessDtlDatas[0].UCODE + " " + r.GetUserAccessDtlDatas[0].USRNM;
        }

        [Fact]
        public void UserAccessFromOracle()
        {
            // The handler echoes UCODE and joins CC and DC with '|', so the result shows which
            // request fields reached the procedure.
            OracleStandIn.Register(Proc, c => new[] { new[] { new { UCODE = c["UCODE"], USRNM = $"{c["CC"]}|{c["DC"]}" } } });
            unitOfWork.BeginCon("1");
            Assert.Equal("U7 C|D", User("1", "U7"));
        }

        // Division 51 calls the PostgreSQL procedure, then fetches the cursor that it names.
        [Fact]
        public void UserAccessFromPostgreSql()
        {
            // For an empty UCODE the procedure sets msg and returns without opening USER_DTL;
            // otherwise it opens USER_DTL with one row built from its inputs.
            Settings.Postgres<int>(@"CREATE SCHEMA IF NOT EXISTS corer;
CREATE OR REPLACE PROCEDURE corer.SUPPORT_ACTIVITY_USER_ACCESS(""CC"" varchar, ""DC"" varchar, ""UCODE"" varchar, INOUT ""USER_DTL"" refcursor, INOUT msg varchar) LANGUAGE plpgsql AS $$
BEGIN
  IF ""UCODE"" = '' THEN msg := 'User code is required'; RETURN; END IF;
  OPEN ""USER_DTL"" FOR SELECT ""UCODE"" AS ucode, ""CC"" || '|' || ""DC"" AS usrnm;
END $$;");
            unitOfWork.BeginCon("51");
            Assert.Equal("U8 C|D", User("51", "U8"));
            // An empty user code takes the msg branch, and the repository surfaces msg as the
            // error message.
            Assert.Equal("User code is required", User("51", ""));
        }

        [Fact]
        public void OracleMessageOrNoRows()
        {
            // The handler sets MSG and also returns an empty table; the message is what comes
            // back.
            OracleStandIn.Register(Proc, c => { c["MSG"] = "No access for " + c["UCODE"]; return new[] { new DataTable() }; });
            unitOfWork.BeginCon("9");
            Assert.Equal("No access for U0", User("9", "U0"));
            // This cursor has a UCODE column but no rows, which the repository reports as "No Data
            // Found".
            OracleStandIn.Register(Proc, c => new[] { new DataTable { Columns = { "UCODE" } } });
            Assert.Equal("No Data Found", User("9", "U1"));
        }
    }
}
