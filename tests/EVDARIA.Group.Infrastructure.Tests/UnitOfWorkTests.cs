/*
 * Tests the unit of work: which server each division code and flag opens, how repositories are
 * cached and join the open transaction, what commit and rollback keep, and how misuse fails. Each
 * test builds a unit of work from `Settings` with named connection strings. It then calls one of
 * the begin methods, works through a repository, and ends with `Commit` or `Rollback`.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.BillPrintRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class UnitOfWorkTests
    {
        public UnitOfWorkTests()
        {
            // xUnit creates a new instance per test, so this runs before every test. The IF NOT
            // EXISTS clauses make repeat runs harmless.
            Settings.Postgres<int>("CREATE TABLE IF NOT EXISTS ErrorModelcs (Status_Message varchar(500)); ALTER TABLE ErrorModelcs ADD COLUMN IF NOT EXISTS Status_Code varchar(10)");
        }

        [Fact]
        public void EachDivisionOpensItsOwnConnection()
        {
            // Returns one row that echoes the V_BRN parameter and the data source of the
            // connection it ran on, so CUSTNM shows which server served the call.
            OracleStandIn.Register("CP_BILL_PRINT.BRN_DATA", call => new[] { new[] { new { CUSTCD = call["V_BRN"], CUSTNM = call.Connection.DataSource } } });
            var unitOfWork = Settings.UnitOfWork(("SCS", "Data Source=scs"), ("Sea", "Data Source=sea"), ("CC", "Data Source=cc"),
                ("Cls", "Data Source=cls"), ("Kls", "Data Source=kls"), ("Default", "Data Source=default"));
            var repository = unitOfWork.GetRepository<IBillPrintRepository>();
            // Repeated requests for the same interface return the cached instance, so `ServerOf`
            // below reuses one repository across many transactions.
            Assert.Same(repository, unitOfWork.GetRepository<IBillPrintRepository>());

            string ServerOf(string divCode, string flag = null)
            {
                // No division means `Begin`; a flag means `BeginPostgreconn`; otherwise
                // `BeginCon`. Each call commits before returning, so the next begin starts fresh.
                if (divCode == null) unitOfWork.Begin(); else if (flag != null) unitOfWork.BeginPostgreconn(divCode, flag); else unitOfWork.BeginCon(divCode);
                var customer = repository.getBillPrintForSCSCustData(new BillPrintForSCSCustreq { brnCd = "BOM" }).forSCSCusts.Single();
                unitOfWork.Commit();
                Assert.Equal("BOM", customer.CUSTCD);
                return customer.CUSTNM;
            }

            Assert.Equal("core", ServerOf(null));
            // Divisions 1, 9 and 32 land on the same server as `Begin`, while 7 resolves to the
            // "Default" entry.
            Assert.Equal(new[] { "core", "core", "core", "scs", "sea", "cc", "cls", "kls", "default" },
                new[] { "1", "9", "32", "4", "5", "6", "22", "25", "7" }.Select(d => ServerOf(d)));
            // Flag "O" keeps division 6 on "cc". Flag "P" with division 4 still reaches "scs"
            // through the procedure.
            Assert.Equal(new[] { "cc", "scs" }, new[] { ServerOf("6", "O"), ServerOf("4", "P") });
        }

        [Fact]
        public void ARepositoryAskedForAfterBeginJoinsItsTransaction()
        {
            OracleStandIn.Register("CP_BILL_PRINT.BRN_DATA", call => new[] { new[] { new { CUSTCD = call["V_BRN"] } } });
            var unitOfWork = Settings.UnitOfWork();

            unitOfWork.Begin();
            var customers = unitOfWork.GetRepository<IBillPrintRepository>().getBillPrintForSCSCustData(new BillPrintForSCSCustreq { brnCd = "BOM" });
            unitOfWork.Commit();

            Assert.Equal("BOM", customers.forSCSCusts.Single().CUSTCD);
        }

        [Fact]
        public void CommitKeepsAndRollbackDropsTheWork()
        {
            // The GUIDs keep rows from earlier runs from matching the final query.
            string kept = "kept " + Guid.NewGuid(), dropped = "dropped " + Guid.NewGuid();
            var unitOfWork = Settings.UnitOfWork();
            var repository = unitOfWork.GetRepository<IRepository<ErrorModelcs>>();

            unitOfWork.BeginCon("51");
            repository.Add(new ErrorModelcs { Status_Message = kept });
            unitOfWork.Commit();
            unitOfWork.BeginCon("51");
            repository.Add(new ErrorModelcs { Status_Message = dropped });
            unitOfWork.Rollback();

            // Runs after both transactions have ended, so only committed rows can appear.
            var stored = Settings.Postgres<string>("SELECT Status_Message FROM ErrorModelcs WHERE Status_Message IN (@kept, @dropped)", new { kept, dropped });
            Assert.Equal(new[] { kept }, stored);
        }

        [Fact]
        public void PostgreSqlForColdChainOnFlagP()
        {
            var unitOfWork = Settings.UnitOfWork(("CC", "Data Source=cc"));
            var repository = unitOfWork.GetRepository<IRepository<ErrorModelcs>>();
            var message = "cold chain " + Guid.NewGuid();

            unitOfWork.BeginPostgreconn("6", "P");
            repository.Add(new ErrorModelcs { Status_Message = message });

            // The uncommitted row is visible inside its own transaction, and the rollback then
            // leaves nothing behind.
            Assert.True(repository.Any(e => e.Status_Message == message));
            unitOfWork.Rollback();
        }

        [Fact]
        public void ErrorsOfBeginAndEnd()
        {
            var unitOfWork = Settings.UnitOfWork();

            // No named connection strings are supplied, so division 4 has nothing to open.
            Assert.Throws<InvalidOperationException>(() => unitOfWork.BeginCon("4"));
            Assert.Equal("No active transaction to commit.", Assert.Throws<InvalidOperationException>(unitOfWork.Commit).Message);
            Assert.Equal("No active transaction to roll back.", Assert.Throws<InvalidOperationException>(unitOfWork.Rollback).Message);
        }
    }
}
