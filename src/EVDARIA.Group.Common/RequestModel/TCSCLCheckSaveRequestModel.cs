/*
 * Carries one save request as a flat header plus six detail lists, each of its own nested row
 * type. Header amounts, distances and tank readings are doubles that read as zero when omitted,
 * while dates and numbers such as TCSNO, CHEQUENO and ROUTENO are strings with no format checks
 * here.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TCSCLCheckSaveRequestModel
    {
        public string BRANCH_CODE { get; set; }
        public string TCSNO { get; set; }
        public string TCSDATE { get; set; }
        public string TRIP_FRM_DT { get; set; }
        public string TRIP_TO_DT { get; set; }
        public double TRIP_KMAVG { get; set; }
        public double TRIP_KMRUN { get; set; }
        public double NO_OFDAYS { get; set; }
        /// <summary>
        /// Nothing here relates CONTRACTAMOUNT to CONTRACTRATE or the allowed fields to their plain
        /// counterparts; each is sent as given.
        /// </summary>
        public double CONTRACTRATE { get; set; }
        public double CONTRACTAMOUNT { get; set; }
        public double CONTRACT_RATEALLW { get; set; }
        public double CONTRACT_AMOUNTALLW { get; set; }
        public double HANDLING_EXPIN { get; set; }
        public double HANDLING_EXPOUT { get; set; }
        public double ROUTE_EXPTRUCK { get; set; }
        public double ROUTE_EXPCARGO { get; set; }
        /// <summary>
        /// Capacity, opening and closing readings come in pairs for tank 1 and tank 2, each
        /// defaulting to zero.
        /// </summary>
        public double CAPACITYTANK1 { get; set; }
        public double CAPACITYTANK2 { get; set; }
        public double OPENTANK1 { get; set; }
        public double OPENTANK2 { get; set; }
        public double CLOSTANK1 { get; set; }
        public double CLOSTANK2 { get; set; }
        public double DRIVERPAYMENT { get; set; }
        /// <summary>
        /// CASH_CHEQUE is a free string; CHEQUENO and CHEQUEDATE sit beside it with no rule tying
        /// them to its value.
        /// </summary>
        public string CASH_CHEQUE { get; set; }
        public double DIESELPAYMENT { get; set; }
        public double TOTAL_CNSRECEIVED { get; set; }
        public string ROUTENO { get; set; }
        public double TDS { get; set; }
        public double CLAIMS { get; set; }
        public double OTHER { get; set; }
        public string CHEQUENO { get; set; }
        public double DEDUCTION { get; set; }
        public string CHEQUEDATE { get; set; }
        /// <summary>
        /// TOTALDEDUCTION is a separate field, not computed here from TDS, CLAIMS, OTHER and
        /// DEDUCTION.
        /// </summary>
        public double TOTALDEDUCTION { get; set; }
        public string REGIS_NO { get; set; }
        public string LRY_CHASIS_NO { get; set; }
        public string LRY_BRANCH_BRANCH_CODE { get; set; }
        public string DRIVER_CODE { get; set; }
        public string DRIVER_BRANCH_CODE { get; set; }
        public string DRIVER_CODE_MUST { get; set; }
        public string DRIVER_BRANCH_CODE_MUST { get; set; }
        public string EMP_CODE { get; set; }
        public double DAYSALLOW { get; set; }
        public double DAYSAMOUNT { get; set; }
        public string GLCODE { get; set; }
        public string CBS_NO { get; set; }
        public string AUD_BRANCH_TYPE { get; set; }
        public string FLEETNO { get; set; }
        public string CBS_DATE { get; set; }
        public double DOORCOLLECTION { get; set; }
        public double DOORDELIVERY { get; set; }
        public double OVERHEIGHT { get; set; }
        public double OVERWEIGHT { get; set; }
        public double CHECKPOSTBEHTI { get; set; }
        /// <summary>
        /// TOT_OTHEXP is a separate field, not summed here from the door, overheight, overweight
        /// and checkpost amounts.
        /// </summary>
        public double TOT_OTHEXP { get; set; }
        /// <summary>
        /// VENDORID is a double, unlike the string codes elsewhere, so it holds a numeric
        /// identifier only.
        /// </summary>
        public double VENDORID { get; set; }
        public string VENDOR_BILLNO { get; set; }
        public string VENDOR_BILLDATE { get; set; }
        public double excessweight { get; set; }
        public double extrakm { get; set; }
        public double touchingpoint { get; set; }
        public string REMARKS { get; set; }
        public double CRANEEXP { get; set; }
        public string VNDRPANNO { get; set; }
        /// <summary>
        /// Each list is null unless the caller sets it, so code reading them must allow for a
        /// missing list as well as an empty one.
        /// </summary>
        public List<DispatchArrival> dispatchArrivals { get; set; }
        public List<DoorDelivery> doorDeliveries { get; set; }
        public List<DoorDlyLocalCollection> doorDlyLocalCollections { get; set; }
        public List<SRSList> sRSLists { get; set; }
        public List<LoadingUnloading> loadingUnloadings { get; set; }
        public List<CranExpenseDetail> cranExpenseDetails { get; set; }

        /// <summary>
        /// A row of dispatchArrivals: a D_CLN key of branch, number and date, the D_LOADWT weight,
        /// and arrival and dispatch date and time held as separate strings.
        /// </summary>
        public class DispatchArrival
        {
            public string D_CLNBRN { get; set; }
            public string D_CLNNO { get; set; }
            public string D_CLNDT { get; set; }
            public double D_LOADWT { get; set; }
            public string D_ARRDT { get; set; }
            public string D_ARRTIME { get; set; }
            public string D_DESPDT { get; set; }
            public string D_DESPTIME { get; set; }
        }

        /// <summary>
        /// A row of doorDeliveries keyed by branch, number and date, with extra distance and two
        /// amounts as doubles.
        /// </summary>
        public class DoorDelivery
        {
            public string D_DLYCNSBRN { get; set; }
            public string D_DLYCNSNO { get; set; }
            public string D_DLYCNSDT { get; set; }
            public double D_DLYEXTKM { get; set; }
            public double D_DLYCNSAMT { get; set; }
            public double D_DLYEXTAMT { get; set; }
        }

        public class DoorDlyLocalCollection
        {
            public string D_COLCNSBRN { get; set; }
            public string D_COLCNSNO { get; set; }
            public string D_COLCNSDT { get; set; }
            public double D_COLCNSAMT { get; set; }
        }

        /// <summary>
        /// A row of sRSLists; D_SRS_QTY is a double with a string unit in D_SRS_UOM, and
        /// D_SRS_PASSAMT sits beside D_SRS_BILLAMT without any rule linking them.
        /// </summary>
        public class SRSList
        {
            public string D_SRS_STN { get; set; }
            public string D_SRS_RPR_CD { get; set; }
            public string D_SRS_JOB_CD { get; set; }
            public string D_SRS_VEN { get; set; }
            public double D_SRS_QTY { get; set; }
            public string D_SRS_UOM { get; set; }
            public string D_SRS_BILLNO { get; set; }
            public double D_SRS_BILLAMT { get; set; }
            public string D_SRS_BILLDT { get; set; }
            public double D_SRS_PASSAMT { get; set; }
        }

        public class LoadingUnloading
        {
            public string D_LOAD_LOC { get; set; }
            public string D_LOAD_DATE { get; set; }
            public string D_LOAD_TYPE { get; set; }
            public double D_LOAD_HAND { get; set; }
            public double D_LOAD_CRANE { get; set; }
        }

        /// <summary>
        /// Shares its shape with DoorDlyLocalCollection, branch, number and date strings and one
        /// amount, under D_CRN names.
        /// </summary>
        public class CranExpenseDetail
        {
            public string D_CRNCNSBRN { get; set; }
            public string D_CRNCNSNO { get; set; }
            public string D_CRNCNSDT { get; set; }
            public double D_CRNCNSAMT { get; set; }
        }
    }
}
