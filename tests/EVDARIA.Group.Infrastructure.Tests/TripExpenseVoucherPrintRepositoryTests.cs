/*
 * Tests the trip-expense voucher print repository, which calls CP_EXPENSE_VOU_PRNT procedures.
 * Fleet, excel and map reads return cursor rows. GPS and update return only the procedure's MSG as
 * Status_Message. The last test shows a message arriving instead of map rows.
 */
using System.Linq;
using EVDARIA.SCS.Common.RequestModel;
using EVDARIA.SCS.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class TripExpenseVoucherPrintRepositoryTests : RepositoryTests<ITripExpenseVoucherPrintRepository>
    {
        /// <summary>
        /// The excel and map tests share one request that carries only refId.
        /// </summary>
        private static readonly TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintExcelreq Reference = new TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintExcelreq { refId = "R7" };

        [Fact]
        public void FleetsOfABranch()
        {
            // The fleet row echoes branch, from-date and to-date in that order.
            OracleStandIn.Register("CP_EXPENSE_VOU_PRNT.DRP_BRN", c => new[] { new[] { new { FLTNO = Inputs(c, "V_BRN", "V_FRMDT", "V_TODT") } } });
            Assert.Equal("BOM|01-11|30-11", repository.getTripExpenseVoucherPrintFleetDtlData(new TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintFleetreq { BranchCd = "BOM", fromDt = "01-11", toDt = "30-11" }).printFleetDtls.Single().FLTNO);
        }

        [Fact]
        public void ExcelAndMapOfAReference()
        {
            // The excel procedure receives refId as V_REFID, while the map procedure receives it
            // as P_REFID.
            OracleStandIn.Register("CP_EXPENSE_VOU_PRNT.BTN_EXCEL", c => new[] { new[] { new { REFID = c["V_REFID"], VOUNO = "V1" } } });
            OracleStandIn.Register("CP_EXPENSE_VOU_PRNT.MAP_DATA", c => new[] { new[] { new { REFID = c["P_REFID"], LATITUDE = "19.07" } } });
            Assert.Equal("R7", repository.getTripExpenseVoucherPrintExcelData(Reference).printExcels.Single().REFID);
            var point = repository.getTripExpenseVoucherPrintMapData(Reference).tripExpenseVoucherPrintExcelMapDataLists.Single();
            Assert.Equal(("R7", "19.07"), (point.REFID, point.LATITUDE));
        }

        [Fact]
        public void GpsAndUpdateGiveTheMessage()
        {
            OracleStandIn.Register("CP_EXPENSE_VOU_PRNT.GET_GPS", c => { c["MSG"] = "No GPS for " + c["V_DOCNO"]; return null; });
            OracleStandIn.Register("CP_EXPENSE_VOU_PRNT.BTN_UPD", c => { c["MSG"] = "Updated " + c["V_REFID"]; return null; });
            // GET_GPS receives docNo as V_DOCNO and answers only through MSG, which becomes
            // Status_Message.
            Assert.Equal("No GPS for D1", repository.getTripExpenseVoucherPrintGPSData(new TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintGPSreq { docNo = "D1" }).Status_Message);
            Assert.Equal("Updated R7", repository.getTripExpenseVoucherPrintUpdateData(new TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintUpdatereq { refId = "R7" }).Status_Message);
        }

        [Fact]
        public void MessageInsteadOfRows()
        {
            // MSG with no cursor sets Error and leaves the map list null.
            OracleStandIn.Register("CP_EXPENSE_VOU_PRNT.MAP_DATA", c => { c["MSG"] = "No map"; return null; });
            var map = repository.getTripExpenseVoucherPrintMapData(Reference);
            Assert.Equal("No map", map.Error.Status_Message);
            Assert.Null(map.tripExpenseVoucherPrintExcelMapDataLists);
        }
    }
}
