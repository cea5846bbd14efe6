/*
 * Builds each command text as one string in one of two ways: single-challan texts write request
 * values in as quoted literals through Literal, while multi-row texts leave :NAME bind variables
 * from Constants that each hold a comma-separated list. In, combined by ChallansIn, TevChallansIn
 * and WayPointsIn, tests each filtered column on its own, so a row passes when every column is
 * somewhere in its list, not only when its values come together from one listed entry. In the list
 * filters, dates are compared as DD-MM-YYYY text, so bound dates must use that format.
 */
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Common
{
    /// <summary>The command texts that TripRunningAuthVoucherRepository runs: their bind variables are the Constants
    /// names that it passes with them; where it passes only the request, the request's values are in the text.</summary>
    public static class SqlCommands
    {
        /// <summary>
        /// Exact match on all five request values; Literal doubles quotes, so O'B is written
        /// 'O''B', and a null value is written '', which Oracle treats as NULL, so that comparison
        /// matches no row.
        /// </summary>
        public static string TripRunningAuthVoucherShowBtnReq(TripRunningAuthVoucherShowBtnRequestVM.TripRunningAuthVoucherShowBtnReqList request) =>
            "SELECT CLNNO, TO_CHAR(CLNDT, 'DD-MM-YYYY') CLNDT, FRMBRN, TOBRN, CITY FROM CHALLAN_MST" +
            $" WHERE CLNNO = '{Literal(request.V_CLNNO)}' AND CLNDT = TO_DATE('{Literal(request.V_CLNDT)}', 'DD-MM-YYYY')" +
            $" AND FRMBRN = '{Literal(request.V_FRMBRN)}' AND TOBRN = '{Literal(request.V_TOBRN)}' AND CITY = '{Literal(request.V_CITY)}'";

        /// <summary>
        /// A single row from DUAL with the function's one result; V_CLNDT must be DD-MM-YYYY text
        /// or TO_DATE fails.
        /// </summary>
        public static string TripRunningAuthVoucherIBLFUNINCHARGECHECK(TripRunningAuthVoucherShowBtnIBLRequestVM.TripRunningAuthVoucherShowBtnIBLReqlist request) =>
            $"SELECT FN_IBL_INCHARGE_CHECK('{Literal(request.V_CLNNO)}', '{Literal(request.V_FRMBRN)}', TO_DATE('{Literal(request.V_CLNDT)}', 'DD-MM-YYYY'), '{Literal(request.V_TOBRN)}') FROM DUAL";

        public static string TripRunningAuthVoucherRailCostReq(TripRunningAuthVoucherCostRequestVM request) =>
            "SELECT CLNNO, CLNBR, TO_CHAR(CLNDT, 'DD-MM-YYYY') CLNDT, RAILCOST FROM RAIL_COST_DTL WHERE " + ChallansIn(Constants.CLNNO, Constants.CLNBR, Constants.CLNDT);

        /// <summary>
        /// ACTWGT is echoed back from its bind, so every row carries the same value.
        /// </summary>
        public static string TripRunningAuthVoucherLoadAdvTempReq() =>
            $"SELECT TEMPREFID, CLNNO, FRMBRN, TOBRN, :{Constants.ACTWGT} ACTWGT FROM LOAD_ADV_TEMPLATE WHERE " + ChallansIn(Constants.CLNNO, null, Constants.CLNDT) +
            $" AND {In("TO_CHAR(SDLDT, 'DD-MM-YYYY')", Constants.SDLDT)} AND {In("FRMBRN", Constants.frmbrn)} AND {In("TOBRN", Constants.tobrn)}";

        public static string TripRunningAuthVoucherTevRailTemplateRequest(TripRunningAuthVoucherSaveRailTevRequestVM request) =>
            $"SELECT RAILBRN, CLNNO, FRMBRN, TOBRN, :{Constants.WGT} WGT FROM RAIL_TEV_TEMPLATE WHERE " + TevChallansIn();

        public static string TripRunningAuthVoucherTevTemplateRequest() =>
            $"SELECT TEMPREFID, CLNNO, TO_CHAR(CLNDT, 'DD-MM-YYYY') CLNDT, TO_CHAR(SHDLYDT, 'DD-MM-YYYY') SHDLYDT, :{Constants.WGT} WGT FROM TEV_TEMPLATE WHERE " + TevChallansIn();

        public static string TripRunningAuthVoucherDRouteRailClnReq(TripRunningAuthVoucherDRouteClnRequestVM request) =>
            "SELECT CLNNO D_CLNNO, CLNBR D_CLNBR, TO_CHAR(CLNDT, 'DD-MM-YYYY') D_CLNDT, DLYCITY V_CITY, DLYPIN V_PINCODE FROM CHALLAN_MST WHERE " +
            ChallansIn(Constants.CLNNO, Constants.CLNBR, Constants.CLNDT);

        public static string TripRunningAuthVoucherDRouteRailRsend() =>
            "SELECT CITY V_CITY, PINCODE V_PINCODE, LATITUDE V_LATITUDE, LONGITUDE V_LONGITUDE FROM DYNAMIC_ROUTE_DTL WHERE " + WayPointsIn() +
            $" AND WAY_SEQ_NO <= :{Constants.V_WAY_SEQ_NO} AND WAY_SEQ_KM <= :{Constants.V_WAY_SEQ_KM} ORDER BY WAY_SEQ_NO";

        /// <summary>
        /// One row of the bound values when DYNAMIC_ROUTE_DTL holds no row matching all four way
        /// point lists, otherwise no row.
        /// </summary>
        public static string TripRunningAuthVoucherDRouteRailInsert() =>
            $"SELECT :{Constants.V_CITY} V_CITY, :{Constants.V_WAY_SEQ_NO} V_WAY_SEQ_NO, :{Constants.V_WAY_SEQ_KM} V_WAY_SEQ_KM FROM DUAL" +
            " WHERE NOT EXISTS (SELECT 1 FROM DYNAMIC_ROUTE_DTL WHERE " + WayPointsIn() + ")";

        // A bind variable holds a comma-separated list of values: the column's value must be one of them.
        private static string In(string column, string bindName) => $"INSTR(',' || :{bindName} || ',', ',' || {column} || ',') > 0";

        // A value written inside a quoted SQL literal: each quote in it is doubled.
        private static string Literal(object value) => value?.ToString()?.Replace("'", "''");

        /// <summary>
        /// With CLNNO bound as C1,C2, In gives INSTR(',C1,C2,', ',C2,') &gt; 0 for row C2, but
        /// ',C,' is not found, so C fails; a null clnBr drops the CLNBR filter.
        /// </summary>
        private static string ChallansIn(string clnNo, string clnBr, string clnDt) =>
            In("CLNNO", clnNo) + (clnBr == null ? "" : " AND " + In("CLNBR", clnBr)) + " AND " + In("TO_CHAR(CLNDT, 'DD-MM-YYYY')", clnDt);

        private static string TevChallansIn() =>
            ChallansIn(Constants.CLNNO, null, Constants.CLNDT) + $" AND {In("TO_CHAR(SHDLYDT, 'DD-MM-YYYY')", Constants.SDLDT)}" +
            $" AND {In("FRMBRN", Constants.frmbrn)} AND {In("TOBRN", Constants.tobrn)}";

        private static string WayPointsIn() =>
            $"{In("CITY", Constants.V_CITY)} AND {In("PINCODE", Constants.V_PINCODE)} AND {In("LATITUDE", Constants.V_LATITUDE)} AND {In("LONGITUDE", Constants.V_LONGITUDE)}";
    }
}
