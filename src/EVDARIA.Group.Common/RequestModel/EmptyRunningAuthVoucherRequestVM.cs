/*
 * Groups related request shapes as nested classes inside an outer class with no members of their
 * own, so outside code names them as
 * EmptyRunningAuthVoucherRequestVM.EmptyRunningAuthVoucherReqFinalSubmit and so on. Most are small
 * inputs keyed by division, branch, fleet, city or state strings.
 * EmptyRunningAuthVoucherReqFinalSubmit is the large record, with estimates, advances, three
 * numbered cost slots, location, PIN, fuel and supplier values. The nested types share no state or
 * logic.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    /// <summary>
    /// Serves only as a container; it declares no fields, so an instance of the outer class carries
    /// nothing.
    /// </summary>
    public class EmptyRunningAuthVoucherRequestVM
    {
        /// <summary>
        /// Keys the request by divisionCode, fleetNo, the from and to cities, docBrn and docType,
        /// and every field is a string.
        /// </summary>
        public class EmptyRunningAuthVoucherDefInfo
        {
            public string divisionCode { get; set; }
            public string fleetNo { get; set; }
            public string fromCity { get; set; }
            public string toCity { get; set; }
            public string docBrn { get; set; }
            public string docType { get; set; }
        }

        /// <summary>
        /// Keeps DRVR1 and FLTBRN in upper case, unlike the camelCase fields of most sibling
        /// classes, so code that matches by exact name must use these spellings.
        /// </summary>
        public class EmptyRunningAuthVoucherHappayInfo
        {
            public string DRVR1 { get; set; }
            public string FLTBRN { get; set; }
        }

        public class EmptyRunningAuthVoucherReqTEVVouApproval
        {
            public string vouType { get; set; }
            public string vouNo { get; set; }
            public string vouDate { get; set; }
            public string branchCode { get; set; }
            public string refId { get; set; }
        }

        /// <summary>
        /// Repeats every field of EmptyRunningAuthVoucherReqTEVVouApproval in a different order and
        /// adds flag; the two types do not inherit from each other, so a change to one does not
        /// reach the other.
        /// </summary>
        public class EmptyRunningAuthVoucherReqTEVAppRej
        {
            public string flag { get; set; }
            public string refId { get; set; }
            public string vouNo { get; set; }
            public string vouDate { get; set; }
            public string vouType { get; set; }
            public string branchCode { get; set; }
        }

        public class EmptyRunningAuthVoucherReqTollInfo
        {
            public string modeType { get; set; }
            public string fromCity { get; set; }
            public string toCity { get; set; }
        }

        /// <summary>
        /// Pairs a capitalised Type with fleetNo; Type is a free string with no fixed set of values
        /// enforced.
        /// </summary>
        public class EmptyRunningAuthVoucherReqPREFIVETRIP
        {
            public string Type { get; set; }
            public string fleetNo { get; set; }
        }

        /// <summary>
        /// Holds divisionCode, Type and City, the same three names that
        /// EmptyRunningAuthVoucherReqPINCODE also declares.
        /// </summary>
        public class EmptyRunningAuthVoucherReqDistrict
        {
            public string divisionCode { get; set; }
            public string Type { get; set; }
            public string City { get; set; }
        }

        public class EmptyRunningAuthVoucherReqBranch
        {
            public string controlling { get; set; }
        }

        public class EmptyRunningAuthVoucherReqRefNumber
        {
            public string branchCode { get; set; }
            public string dType { get; set; }
        }

        public class EmptyRunningAuthVoucherReqFleetNumber
        {
            public string branchCode { get; set; }
        }

        /// <summary>
        /// Combines divisionCode, acCntr, branchCode, fleetNo, fleetBranch and vehNo strings in one
        /// request, and any of them left unset stays null.
        /// </summary>
        public class EmptyRunningAuthVoucherReqShowData
        {
            public string divisionCode { get; set; }
            public string acCntr { get; set; }
            public string branchCode { get; set; }
            public string fleetNo { get; set; }
            public string fleetBranch { get; set; }
            public string vehNo { get; set; }
        }

        public class EmptyRunningAuthVoucherReqNextBkgBranch
        {
            public string divCode { get; set; }
        }

        public class EmptyRunningAuthVoucherReqToll
        {
            public string fleetNo { get; set; }
            public string model { get; set; }
            public string city { get; set; }
        }

        /// <summary>
        /// Holds type, fuelBRN, the from and to cities and divisionCode; fuelBRN uses an upper-case
        /// BRN, unlike fuelBrn1 to fuelBrn3 on the final submit.
        /// </summary>
        public class EmptyRunningAuthVoucherReqFuelBrn
        {
            public string type { get; set; }
            public string fuelBRN { get; set; }
            public string fromCity { get; set; }
            public string toCity { get; set; }
            public string divisionCode { get; set; }
        }

        /// <summary>
        /// Uses the name vehNumber, which differs from the vehNo used on ShowData and FinalSubmit.
        /// </summary>
        public class EmptyRunningAuthVoucherReqFitnessAlert
        {
            public string vehNumber { get; set; }
        }

        public class EmptyRunningAuthVoucherReqERAVAllowed
        {
            public string fleetNumber { get; set; }
        }

        /// <summary>
        /// Groups the fleetBranch, driver1, fleetNo and toBranch strings for one submit check.
        /// </summary>
        public class EmptyRunningAuthVoucherReqSubmitCheck
        {
            public string fleetBranch { get; set; }
            public string driver1 { get; set; }
            public string fleetNo { get; set; }
            public string toBranch { get; set; }
        }

        /// <summary>
        /// Holds every value of a final submit; the doubles for estimates, advances, mobile
        /// numbers, coordinates and PINs read as 0 when unset, and the strings read as null.
        /// </summary>
        public class EmptyRunningAuthVoucherReqFinalSubmit
        {
            public string ERAVFlag { get; set; }
            public string Type { get; set; }
            public string ERAVType { get; set; }
            public string divisionCode { get; set; }
            public string fromCity { get; set; }
            public string routeID { get; set; }
            public double tollFasTag { get; set; }
            /// <summary>
            /// Mobile numbers are doubles, so a 10-digit value like 9876543210 is held exactly, but
            /// a leading zero or plus sign in the input is not kept.
            /// </summary>
            public double driver1MobNo { get; set; }
            public double driver2MobNo { get; set; }
            public string fromBranch { get; set; }
            public string fleetNo { get; set; }
            /// <summary>
            /// voucherNo is a double here, while vouNo in the TEV approval classes is a string.
            /// </summary>
            public double voucherNo { get; set; }
            public string driverCode1 { get; set; }
            public string driverCode2 { get; set; }
            public string cleaner { get; set; }
            public string fleetBranch { get; set; }
            public string vCity { get; set; }
            public string toCityBrn { get; set; }
            public string nextBkgBrn { get; set; }
            public string expBkg { get; set; }
            public string expDly { get; set; }
            public string expNextBkg { get; set; }
            public double fleetExp { get; set; }
            public double DSLRate { get; set; }
            public double ESTENRT { get; set; }
            public double ESTLTS { get; set; }
            public double ESTKMPL { get; set; }
            public double MAXKM { get; set; }
            public double DRVRCHRGS { get; set; }
            public double ESTToll { get; set; }
            public double DSLAmt { get; set; }
            public double ESTTRANSIT { get; set; }
            /// <summary>
            /// ESTTOT, like ADVTOT below, is stored as given; the class does not add up the EST
            /// fields or the advances.
            /// </summary>
            public double ESTTOT { get; set; }
            public string paidbrn { get; set; }
            public double advCash { get; set; }
            public double advBank { get; set; }
            /// <summary>
            /// The suffixes 1 to 3 repeat on costCode, costCodeDesc, contra, fuelBrn, actRate and
            /// actQty, and nothing in the class links same-numbered fields, so the caller keeps
            /// each numbered set aligned.
            /// </summary>
            public string costCode1 { get; set; }
            public string costCode2 { get; set; }
            public string costCode3 { get; set; }
            public string costCodeDesc1 { get; set; }
            public string costCodeDesc2 { get; set; }
            public string costCodeDesc3 { get; set; }
            public double contra1 { get; set; }
            public double contra2 { get; set; }
            public double contra3 { get; set; }
            public string fuelBrn1 { get; set; }
            public string fuelBrn2 { get; set; }
            public string fuelBrn3 { get; set; }
            public double ADVTOT { get; set; }
            public string User { get; set; }
            public string loginBrn { get; set; }
            public string vehNo { get; set; }
            public double actRate1 { get; set; }
            public double actQty1 { get; set; }
            public double actRate2 { get; set; }
            public double actQty2 { get; set; }
            public double actRate3 { get; set; }
            public double actQty3 { get; set; }
            /// <summary>
            /// LAT and LNG are doubles, whereas the coordinates in the consignee submit model are
            /// strings.
            /// </summary>
            public double LAT { get; set; }
            public double LNG { get; set; }
            public string LOC { get; set; }
            public string vehDateTime { get; set; }
            public string driverStatus { get; set; }
            public string GPSStatus { get; set; }
            public string fromState { get; set; }
            public string fromDist { get; set; }
            /// <summary>
            /// fromPIN and toPIN are doubles, so a PIN such as 012345 is held as 12345; fromPINArea
            /// and toPINArea carry text beside them.
            /// </summary>
            public double fromPIN { get; set; }
            public string toState { get; set; }
            public string toDist { get; set; }
            public double toPIN { get; set; }
            public string fromPINArea { get; set; }
            public string toPINArea { get; set; }
            public double paytmCash { get; set; }
            public double netCash { get; set; }
            public string paytmMob { get; set; }
            public string actArrvl { get; set; }
            public string vehexitDt { get; set; }
            public double fuelAdj { get; set; }
            public string itemCode { get; set; }
            public string suppBrn { get; set; }
            public string suppCode { get; set; }
            public double V_RECAMT { get; set; }
            /// <summary>
            /// The P_-prefixed fields and FUEL_REF use upper-case names, unlike the camelCase
            /// fields above them.
            /// </summary>
            public string P_FUEL_CARD_NO { get; set; }
            public string P_DEF_SUPP_1 { get; set; }
            public double P_EST_DEF_LTS_1 { get; set; }
            public double P_EST_DEF_AMT_1 { get; set; }
            public string FUEL_REF { get; set; }
        }

        /// <summary>
        /// Declares the fields of EmptyRunningAuthVoucherReqDistrict again and adds stateCode and
        /// District, without inheritance.
        /// </summary>
        public class EmptyRunningAuthVoucherReqPINCODE
        {
            public string divisionCode { get; set; }
            public string Type { get; set; }
            public string stateCode { get; set; }
            public string District { get; set; }
            public string City { get; set; }
        }

        /// <summary>
        /// Takes branchCode, vouDate and costCode as strings; vouDate is text, so no date format is
        /// checked here.
        /// </summary>
        public class EmptyRunningAuthVoucherReqRateDSL
        {
            public string branchCode { get; set; }
            public string vouDate { get; set; }
            public string costCode { get; set; }
        }

        /// <summary>
        /// Uses divCode where several sibling classes use divisionCode.
        /// </summary>
        public class EmptyRunningAuthVoucherReqAppRejShowData
        {
            public string divCode { get; set; }
            public string fleetRef { get; set; }
        }

        public class EmptyRunningAuthVoucherReqRefIdApproval
        {
            public string divCode { get; set; }
            public string brnCode { get; set; }
            public string regnCode { get; set; }
            public string cntrCode { get; set; }
        }

        public class EmptyRunningAuthVoucherReqMail
        {
            public string refId { get; set; }
        }

        public class EmptyRunningAuthVoucherReqCity
        {
            public string nextBkgBranch { get; set; }
        }

        /// <summary>
        /// Mirrors parts of FinalSubmit with different types and names: fleetNo is a double here
        /// but a string there, and the PINs are fmPinCode and toPinCode rather than fromPIN and
        /// toPIN.
        /// </summary>
        public class EmptyRunningAuthVoucherReqEstimate
        {
            public string divisionCode { get; set; }
            public string ttype { get; set; }
            public string ERAVType { get; set; }
            public string fromBranch { get; set; }
            public string toBranch { get; set; }
            public double fleetNo { get; set; }
            public string fleetBranch { get; set; }
            public string flag { get; set; }
            public string toCity { get; set; }
            public string fmState { get; set; }
            public string fmDist { get; set; }
            public double fmPinCode { get; set; }
            public string toState { get; set; }
            public string toDist { get; set; }
            public double toPinCode { get; set; }
        }

        /// <summary>
        /// Holds fleetBranch and two driver code strings, matching the string driverCode1 and
        /// driverCode2 on FinalSubmit.
        /// </summary>
        public class EmptyRunningAuthVoucherReqDriver
        {
            public string fleetBranch { get; set; }
            public string driverCode1 { get; set; }
            public string driverCode2 { get; set; }
        }
    }
}
