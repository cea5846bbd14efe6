/*
 * Checks that the traffic placement and dashboard repository sends each request's fields to the
 * right procedure, reads back output parameters and maps one or more result cursors into the
 * response lists. Each handler is registered per procedure name. It either captures its inputs
 * into a local string through Inputs, or returns rows whose columns are built from the inputs, so
 * an assertion on a mapped column also checks parameter order. Later registrations under the same
 * name replace earlier ones for the calls that follow, which ErrorsAndNoRows relies on when it
 * registers CP_GET_TRAFFIC_DATA a second time.
 */
using System;
using System.Collections;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.trafficPlacementandDashboardRequestVM;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class trafficPlacementandDashboardRepositoryTests : RepositoryTests<ItrafficPlacementandDashboardRepository>
    {
        /// <summary>
        /// Joins the named inputs with ',' and flattens any array input with '+', so the arrays
        /// R1,R2 and V1,V2 appear as 'R1+R2,V1+V2'. Using a different inner separator keeps array
        /// elements distinct from separate parameters.
        /// </summary>
        private static string Inputs(OracleCall call, string names) => string.Join(",", names.Split(',').Select(n => call[n] is Array a ? string.Join("+", a.Cast<object>()) : call[n]));

        // One cursor of one row.
        private static IEnumerable Cursor(object row) => new[] { new[] { row } };

        [Fact]
        public void SavesPassTheirInputs()
        {
            // Each handler overwrites got, so every assertion on it must follow the call it checks
            // and come before the next registration is used.
            string got = null;
            // Besides capturing the inputs, the handler sets the output CXID from REQID. The test
            // expects that value back as Status_Code, with Status_Message null because the handler
            // writes no message.
            OracleStandIn.Register("CP_ACCPT_REJ_BID", call => { got = Inputs(call, "REQTYPE,BIDTYP,REQID,SUPPNAME,SUPPPANNO,MOBILENO,SUPPREMARKS,SUPPRATE,EMP_CODE"); call["CXID"] = "CX-" + call["REQID"]; return null; });
            var accepted = repository.AcceptRejOrder(new AcceptRejOrderReqVM { ReqType = "A", BidType = "M", ReqID = "R1", SUPP_NAME = "N", SUPP_PAN = "P", SUPP_MOBILE = "9", SUPP_REMARK = "ok", SUPP_RATE = "100", EmpCode = "E7" });
            // ReqID R1 comes back as Status_Code CX-R1, and the nine inputs arrive in the order
            // ReqType, BidType, ReqID, the supplier fields, then EmpCode.
            Assert.Equal(("A,M,R1,N,P,9,ok,100,E7", "CX-R1", null), (got, accepted.Status_Code, accepted.Status_Message));

            OracleStandIn.Register("cp_order_cancel", call => { got = Inputs(call, "REQTYP,REQID,REASON,BIDTYP"); return null; });
            // This procedure takes REQTYP, whereas the bid procedure above takes REQTYPE. The
            // return value is expected to have a null Status_Message when no message is set.
            Assert.Null(repository.CancelPostOrder(new CancelOrderRequestVM { ReqType = "C", ReqID = "R1", Reason = "late", BidType = "M" }).Status_Message);
            Assert.Equal("C,R1,late,M", got);

            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.saveOrderForBid", call => { got = Inputs(call, "LOGINEMP,LOGINBRN,ORDERID,SUPP_PANNO,SUPPNAME,SUPP_MOBILE,SUPP_CONTACT,BODY_TYPE,VEHICLE_TYPE,VEHICLENO,EVDARIA_REMARKS,RESP_STATUS,LHCNO,FLAG"); return null; });
            // Only the captured inputs are checked here, not the return value. The Flag value S
            // reaches FLAG as the last of fourteen inputs.
            repository.saveBidOrderData(new SaveBidOrderData { EmpCode = "E7", LoginBranch = "BOM", ORDERID = "O1", SuppPan = "P", SuppName = "N", SuppMobile = "9", SuppContact = "K", BodyTyp = "B", VehicleTyp = "V", Vehicleno = "MH01", Remarks = "r", Resp_Status = "Y", LhcNo = "L1", Flag = "S" });
            Assert.Equal("E7,BOM,O1,P,N,9,K,B,V,MH01,r,Y,L1,S", got);

            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.saveVehAvailability", call => { got = Inputs(call, "LOGINEMP,LOGINBRN,ORDERID,SUPP_PANNO,SUPPNAME,SUPP_MOBILE,SUPP_EMAIL,SUPP_CONTACT,BODY_TYPE,VEHICLE_TYPE,VEHICLENO,SUPP_RATE_MIN,SUPP_RATE_MAX"); return null; });
            // MinRate and MaxRate go to SUPP_RATE_MIN and SUPP_RATE_MAX, and SuppEmail sits
            // between SUPP_MOBILE and SUPP_CONTACT.
            repository.saveVehAvailability(new SaveVehAvailData { EmpCode = "E7", LoginBranch = "BOM", ORDERID = "O1", SuppPan = "P", SuppName = "N", SuppMobile = "9", SuppEmail = "@", SuppContact = "K", BodyTyp = "B", VehicleTyp = "V", Vehicleno = "MH01", MinRate = "1", MaxRate = "2" });
            Assert.Equal("E7,BOM,O1,P,N,9,@,K,B,V,MH01,1,2", got);

            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.saveWhatsappPickUp", call => { got = Inputs(call, "LOGINEMP,LOGINBRN,ORDERID,TICKETNO,TICKETBRN,REMARKS1"); return null; });
            // SavePickUpData uses lower-camel property names, yet the values still reach LOGINEMP,
            // LOGINBRN, ORDERID, TICKETNO, TICKETBRN and REMARKS1 in that order.
            repository.saveWhatsappPickup(new SavePickUpData { empCode = "E7", loginBranch = "BOM", orderID = "O1", ticketNo = "T1", ticketBrn = "DEL", remark = "r" });
            Assert.Equal("E7,BOM,O1,T1,DEL,r", got);
        }

        [Fact]
        public void OrdersAgainstOwnVehiclesAsArrays()
        {
            string got = null;
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.check_data", call => { got = Inputs(call, "D_REQUESTID,D_VEHNO"); return null; });
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.save_data", call => { got = Inputs(call, "LOGIN_BRN,EMP_CODE,D_REQUESTID,D_VEHNO,D_ARRDT,D_ARRTIME,D_RATE,D_REMARKS"); return null; });

            // The leading '1' is not among the inputs the handler captures. The request and
            // vehicle arrays go to D_REQUESTID and D_VEHNO with their elements kept in order.
            Assert.Null(repository.CheckORDERVSAVILOWN("1", new[] { "R1", "R2" }, new[] { "V1", "V2" }).Status_Message);
            Assert.Equal("R1+R2,V1+V2", got);
            // One-element arrays give one value per column. LOGIN_BRN and EMP_CODE come from the
            // second and third arguments, and the double 99.5 is echoed through D_RATE.
            Assert.Null(repository.SaveDataORDERVSAVILOWN("1", "BOM", "E7", new[] { "R1" }, new[] { "V1" }, new[] { "01-12-2026" }, new[] { "10:00" }, new[] { 99.5 }, new[] { "ok" }).Status_Message);
            Assert.Equal("BOM,E7,R1,V1,01-12-2026,10:00,99.5,ok", got);
        }

        [Fact]
        public void ListsOfOrdersVehiclesAndSuppliers()
        {
            // Each list handler writes the joined inputs into a row column. The mapped property
            // then shows the order the inputs arrived in, for example FROMBRN 'E7,BOM' for
            // LOGINEMP then FROMBRN.
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.getOrderForBid", call => Cursor(new { ORDERID = "O1", FROMBRN = Inputs(call, "LOGINEMP,FROMBRN") }));
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.getIncominVehData", call => Cursor(new { VEHNO = Inputs(call, "LOGINEMP,LOGINBRN") }));
            // PICKUPDATE is echoed in its own column, apart from the four joined inputs.
            OracleStandIn.Register("CP_GET_TRAFFIC_DATA", call => Cursor(new { REQID = Inputs(call, "LOGINEMP,LOGINBRN,BRNROLE,FILTER"), PICKUPDATE = call["PICKUPDATE"] }));
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.getOrderDetail", call => Cursor(new { ORDERID = Inputs(call, "LOGINEMP,FROMBRN,TOBRN") }));
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.getWhatsappPIckUp", call => Cursor(new { TICKETNO = Inputs(call, "LOGINEMP,LOGINBRN") }));
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.get_supplier", call => Cursor(new { SUPPNAME = Inputs(call, "LOGIN_BRN,EMP_CODE,REQID,FRMBRN,TOBRN,TOPINCD,BODYTYP,SUPPTYPE") }));
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.get_save_data", call => Cursor(new { REQID = Inputs(call, "LOGIN_BRN,FRMDT,TODT,EMP_CODE") }));
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.getVehAvailability", call => Cursor(new { VEHNO = Inputs(call, "LOGINEMP,LOGINBRN,BRNROLE") }));

            Assert.Equal("E7,BOM", repository.GetBidOrders(new BidOrderInput { LOGINEMP = "E7", FROMBRN = "BOM" }).OrderDetailListDtl.Single().FROMBRN);
            Assert.Equal("E7,BOM", repository.GetIncomingVehData(new IncomingVehInput { EmpCode = "E7", LoginBrn = "BOM" }).IncomingVehDtl.Single().VEHNO);
            var order = repository.GetOrder(new SMOrderRequestModel { LOGINEMP = "E7", LOGINBRN = "BOM", BRNROLE = "H", FILTER = "ALL", PICKUPDATE = "01-12-2026" });
            // Error is expected to be null when rows come back and no p_error is set.
            Assert.Equal(("E7,BOM,H,ALL", "01-12-2026", null), (order.smOrders.Single().REQID, order.smOrders[0].PICKUPDATE, order.Error));
            Assert.Equal("E7,BOM,DEL", repository.GetOrderDetail(new OrderDetailInput { LOGINEMP = "E7", FROMBRN = "BOM", TOBRN = "DEL" }).OrderDetailListDtl.Single().ORDERID);
            Assert.Equal("E7,BOM", repository.GetPickUpData(new WhatsappPickupInput { LOGINEMP = "E7", LOGINBRN = "BOM" }).PickUpReqListDtl.Single().TICKETNO);
            // FrmBrn and LoginBrn are both BOM here, so only their positions, first and fourth of
            // the eight parameters, tell them apart.
            Assert.Equal("BOM,E7,R1,BOM,DEL,110001,B,O", repository.GetSupplierList(new BidSupplierInput { LoginBrn = "BOM", EmpCode = "E7", ReqID = "R1", FrmBrn = "BOM", ToBrn = "DEL", ToPincode = "110001", Body_Type = "B", Supp_Type = "O" }).SupplierListDtl.Single().SUPPNAME);
            Assert.Equal("BOM,01-11-2026,30-11-2026,E7", repository.GetTrackOrder(new SMOrderTrackOraderRequestVM { LOGIN_BRN = "BOM", FRMDT = "01-11-2026", TODT = "30-11-2026", EMP_CODE = "E7" }).sMOrderTrackOraders.Single().REQID);
            Assert.Equal("E7,BOM,H", repository.GetVehAvailableList(new VehAvailInput { EmpCode = "E7", LoginBrn = "BOM", BrnRole = "H" }).VehAvailListDtl.Single().VEHNO);
        }

        [Fact]
        public void BidsAndStockInTwoCursors()
        {
            // One result holds two cursors. The first is expected in OwnVehDtl and the second in
            // MarketVehDtl, as the OWN- and MKT- prefixes show.
            OracleStandIn.Register("CP_GETBID_DATA", call => new object[] { new[] { new { REQID = call["REQID"], VEHNO = "OWN-" + call["BIDTYP"] } }, new[] { new { REQID = call["REQID"], VEHNO = "MKT-" + call["BIDTYP"] } } });
            // The same two-cursor split applies to stock: the first cursor maps to StockDataDtl
            // and the second to StockDataBrnDtl.
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.getStockData", call => new object[] { new[] { new { BRNCD = call["LOGINBRN"], CNSNO = "C-" + call["LOGINEMP"] } }, new[] { new { BRNCD = call["LOGINBRN"], BRNNM = "Mumbai" } } });

            var bids = repository.GetBidData(new BidDataRequestVM { BidType = "M", ReqID = "R1" });
            var stock = repository.GetStockData(new StockDataInput { EmpCode = "E7", LoginBrn = "BOM" });

            Assert.Equal(("R1", "OWN-M", "MKT-M"), (bids.OwnVehDtl.Single().REQID, bids.OwnVehDtl[0].VEHNO, bids.MarketVehDtl.Single().VEHNO));
            Assert.Equal(("C-E7", "Mumbai"), (stock.StockDataDtl.Single().CNSNO, stock.StockDataBrnDtl.Single().BRNNM));
        }

        [Fact]
        public void CentralizedTrafficDashboard()
        {
            // Returns nine cursors for i from 1 to 9, each holding one row tagged with i, so each
            // response list can be tied to its cursor position. The mapping is 1 POrder, 2 PBid, 3
            // PBidExcep, 4 PTop50, 5 PTop5B, 6 POwnerBroker, 7 POrderCount, 8 PBidCount and 9
            // PVehCount.
            OracleStandIn.Register("CP_TRAFFIC_TCRP_DASHBOARD.SHOW_DATA", call => Enumerable.Range(1, 9).Select(i => new[] { new { REGN = $"{call["REGN"]}{i}", CNTR = Inputs(call, "CNTR,FRMDT,TODT"), STYP = "S" + i, OTYPE = "O" + i, BTYPE = "B" + i, VTYPE = "V" + i, PANNO = "P" + i } }));
            // This procedure takes RGN, CNT, FDT, TDT and STYP, shorter names than SHOW_DATA's.
            // PanNo is read separately through PANNO.
            OracleStandIn.Register("CP_TRAFFIC_TCRP_DASHBOARD.P_TOPBO_DTL", call => Cursor(new { PANNO = call["PANNO"], SUPPNAME = Inputs(call, "RGN,CNT,FDT,TDT,STYP") }));
            // REQID arrives as the request's integer 42 and is converted to a string here, so the
            // mapped REQID is "42".
            OracleStandIn.Register("CP_TRAFFIC_TCRP_DASHBOARD.P_RFB_DTL", call => Cursor(new { REQID = call["REQID"].ToString() }));
            OracleStandIn.Register("CP_TRAFFIC_TCRP_DASHBOARD.SHOW_SUMMARY_DATA", call => Cursor(new { REGN = call["REGN"], DATA_TYPE = Inputs(call, "CNTR,DATA_TYPE,FRMDT,TODT") }));

            var show = repository.GetCentralizedTrafficDashboardShow(new CentralizedTrafficDashboardShowData { RegionCode = "W", ContrCode = "C", FromDate = "01-11-2026", ToDate = "30-11-2026" });
            Assert.Equal(("W1", "C,01-11-2026,30-11-2026"), (show.centralizedTrafficDashboardPOrderData.Single().REGN, show.centralizedTrafficDashboardPOrderData[0].CNTR));
            Assert.Equal(new[] { "W2", "W3" }, new[] { show.centralizedTrafficDashboardPBidData.Single().REGN, show.centralizedTrafficDashboardPBidExcepData.Single().REGN });
            Assert.Equal(("P4", "P5", "S6"), (show.centralizedTrafficDashboardPTop50Data.Single().PANNO, show.centralizedTrafficDashboardPTop5BData.Single().PANNO, show.centralizedTrafficDashboardPOwnerBrokerData.Single().STYP));
            Assert.Equal(("O7", "B8", "V9"), (show.centralizedTrafficDashboardPOrderCountData.Single().OTYPE, show.centralizedTrafficDashboardPBidCountData.Single().BTYPE, show.centralizedTrafficDashboardPVehCountData.Single().VTYPE));
            // RegionCode W, ContrCode C, FromDate 1, ToDate 2 and SType O must reach the five
            // parameters in that order, giving SUPPNAME 'W,C,1,2,O'.
            var top = repository.GetCentralizedTrafficDashboardOwnerBrokerData(new CentralizedTrafficDashboardTopOwnerBrokerDtlData { RegionCode = "W", ContrCode = "C", FromDate = "1", ToDate = "2", PanNo = "P9", SType = "O" }).centralizedTrafficDashboardTopOwnerBrokerData.Single();
            Assert.Equal(("P9", "W,C,1,2,O"), (top.PANNO, top.SUPPNAME));
            Assert.Equal("42", repository.GetCentralizedTrafficDashboardShowDailogData(new CentralizedTrafficDashboardDailogData { REQID = 42 }).centralizedTrafficDashboardShowDailogData.Single().REQID);
            var summary = repository.GetCentralizedTrafficDashboardShowSummary(new CentralizedTrafficDashboardShowSummaryData { RegionCode = "W", ContrCode = "C", DataType = "O", FromDate = "1", ToDate = "2" }).centralizedTrafficDashboardPData.Single();
            Assert.Equal(("W", "C,O,1,2"), (summary.REGN, summary.DATA_TYPE));
        }

        [Fact]
        public void ZoneDataBySummaryOrDetailFlag()
        {
            // One handler serves both flags, and FLAG is echoed in VEHNO so the detail run can be
            // told apart from the summary run.
            OracleStandIn.Register("ORDER_VS_AVIL_OWN1", call => Cursor(new { FZONE = call["FZONE"], TZONE = call["TZONE"], ORDERS = "3", VEHNO = "V-" + call["FLAG"] }));

            var summary = repository.Getdata(new SMGetDataRequestVM { Flag = "S", FromZone = "W", ToZone = "N" });
            var detail = repository.Getdata(new SMGetDataRequestVM { Flag = "D", FromZone = "W", ToZone = "N" });

            Assert.Equal(("W", "N", "3"), (summary.sMGetData1s.Single().FZONE, summary.sMGetData1s[0].TZONE, summary.sMGetData1s[0].ORDERS));
            // With Flag S the rows fill only sMGetData1s and sMGetData2s is expected to be null;
            // with Flag D the rows go to sMGetData2s.
            Assert.Null(summary.sMGetData2s);
            Assert.Equal("V-D", detail.sMGetData2s.Single().VEHNO);
        }

        [Fact]
        public void ErrorsAndNoRows()
        {
            // These two procedures report failures through p_error, while the dashboard procedure
            // below uses MSG. Each message is expected in its response's Error or Status_Message.
            OracleStandIn.Register("CP_GET_TRAFFIC_DATA", call => { call["p_error"] = "No access"; return null; });
            OracleStandIn.Register("cp_order_cancel", call => { call["p_error"] = "Already placed"; return null; });
            OracleStandIn.Register("CP_TRAFFIC_TCRP_DASHBOARD.SHOW_DATA", call => { call["MSG"] = "No region"; return null; });
            // A cursor with no rows is an empty sequence rather than null.
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.getOrderForBid", call => new[] { Array.Empty<object>().Select(_ => new { ORDERID = "" }) });
            OracleStandIn.Register("CP_GETBID_DATA", call => new[] { Array.Empty<object>().Select(_ => new { REQID = "" }), Array.Empty<object>().Select(_ => new { REQID = "" }) });
            OracleStandIn.Register("ORDER_VS_AVIL_OWN1", call => new[] { Array.Empty<object>().Select(_ => new { FZONE = "" }) });

            Assert.Equal("No access", repository.GetOrder(new SMOrderRequestModel()).Error.Status_Message);
            Assert.Equal("Already placed", repository.CancelPostOrder(new CancelOrderRequestVM()).Status_Message);
            Assert.Equal("No region", repository.GetCentralizedTrafficDashboardShow(new CentralizedTrafficDashboardShowData()).Error.Status_Message);
            var none = repository.GetBidOrders(new BidOrderInput());
            // For GetBidOrders, an empty cursor with no message leaves both the list and Error
            // null, unlike Getdata and GetTrackOrder below, which report 'No Data Found'.
            Assert.Equal((null, null), (none.OrderDetailListDtl, none.Error));
            var bids = repository.GetBidData(new BidDataRequestVM());
            // Two empty cursors leave both lists and Error null.
            Assert.Equal((null, null, null), (bids.OwnVehDtl, bids.MarketVehDtl, bids.Error));
            var summary = repository.Getdata(new SMGetDataRequestVM { Flag = "S" });
            // Getdata, with no rows and no message, sets Error to 'No Data Found' and leaves the
            // list null.
            Assert.Equal((null, "No Data Found"), (summary.sMGetData1s, summary.Error.Status_Message));
            OracleStandIn.Register("CP_SAVE_ORDERVSAVILOWN.get_save_data", call => new[] { Array.Empty<object>().Select(_ => new { REQID = "" }) });
            Assert.Equal("No Data Found", repository.GetTrackOrder(new SMOrderTrackOraderRequestVM()).Error.Status_Message);

            // This replaces the p_error handler registered at the start of the test, so the call
            // now gets an empty cursor and no message.
            OracleStandIn.Register("CP_GET_TRAFFIC_DATA", call => new[] { Array.Empty<object>().Select(_ => new { REQID = "" }) });
            var orders = repository.GetOrder(new SMOrderRequestModel());
            Assert.Equal("No Data Found", orders.Error.Status_Message);
            // Unlike Getdata, GetOrder is expected to keep an empty list, not null, alongside the
            // 'No Data Found' error.
            Assert.Empty(orders.smOrders);
        }
    }
}
