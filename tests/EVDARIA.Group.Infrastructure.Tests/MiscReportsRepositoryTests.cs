/*
 * Checks that the misc-report repository sends the eight request fields to cp_misc_rpt.BTNSHOW and
 * cp_misc_rpt.BTNEXCEL and returns each procedure's cursor as a DataTable. Each test registers a
 * handler per procedure name, calls the inherited repository field and reads the first row. The
 * second test covers an ERRMSG output, an empty cursor and an exception raised by the procedure.
 */
using System;
using System.Linq;
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class MiscReportsRepositoryTests : RepositoryTests<IMiscReportsRepository>
    {
        /// <summary>
        /// Both tests share this request, and its field order matches the pipe-joined strings they
        /// expect.
        /// </summary>
        private static readonly MiscReportsShowDataRequestVM Request = new MiscReportsShowDataRequestVM { RdoOption = "R", DivisionCode = "4", FromDate = "01-11", ToDate = "30-11", RegionCode = "W", AcntrCode = "A", CntrCode = "C", BranchCode = "BOM" };

        [Fact]
        public void ShowAndExcelAsTables()
        {
            OracleStandIn.Register("cp_misc_rpt.BTNSHOW", c => new[] { new[] { new { DATA = Inputs(c, "RDOPT", "DIVCD", "FDATE", "TDATE", "RGNCD", "ACNTRCD", "CNTRCD", "BRNCD") } } });
            // BTNEXCEL's seventh parameter is TRPSTS, yet the expected value is still C, so
            // CntrCode is bound under that name for the Excel call.
            OracleStandIn.Register("cp_misc_rpt.BTNEXCEL", c => new[] { new[] { new { DATA = Inputs(c, "RDOPT", "DIVCD", "FDATE", "TDATE", "RGNCD", "ACNTRCD", "TRPSTS", "BRNCD") } } });
            Assert.Equal("R|4|01-11|30-11|W|A|C|BOM", repository.MiscReportsShowData(Request).Rows[0]["DATA"]);
            Assert.Equal("R|4|01-11|30-11|W|A|C|BOM", repository.MiscReportsExcelData(Request).Rows[0]["DATA"]);
        }

        [Fact]
        public void MessageNoRowsAndFailure()
        {
            OracleStandIn.Register("cp_misc_rpt.BTNSHOW", c => { c["ERRMSG"] = "No data"; return null; });
            OracleStandIn.Register("cp_misc_rpt.BTNEXCEL", c => new[] { new[] { new { DATA = "" } }.Where(_ => false) });
            var shown = repository.MiscReportsShowData(Request);
            // When ERRMSG is set and no rows come back, the table's only column is Status_Message
            // and its first row holds the message.
            Assert.Equal(("Status_Message", "No data"), (shown.Columns[0].ColumnName, shown.Rows[0][0]));
            Assert.Equal(0, repository.MiscReportsExcelData(Request).Rows.Count);
            // Registering again under the same name replaces the earlier handler, and the
            // exception reaches the caller as the same type.
            OracleStandIn.Register("cp_misc_rpt.BTNSHOW", c => throw new InvalidOperationException("ORA-01843"));
            Assert.Throws<InvalidOperationException>(() => repository.MiscReportsShowData(Request));
        }
    }
}
