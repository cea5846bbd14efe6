/*
 * Extends TripRunningAuthVoucherTevRequest with the fields of a TEV save: two lists of challan
 * rows, status flags, temperatures, fuel card data, and a large block of ERV route, rate, advance,
 * cost code and location values. Amounts, rates, quantities, PINs and ERVvoucherNo are doubles and
 * are 0 when not supplied. Codes, flags, cities and dates are strings and stay null. TPROUT is a
 * string here, while the rail save type declares a field with the same name as a double.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherSaveTevRequestVM : TripRunningAuthVoucherTevRequest
    {
        /// <summary>
        /// saveTevReqs and the next list share one row type but are separate properties; filling
        /// one does not fill the other.
        /// </summary>
        public List<TripRunningAuthVoucherTevChallan> saveTevReqs { get; set; }
        public List<TripRunningAuthVoucherTevChallan> TripRunningAuthVoucherSaveTevReqLists { get; set; }
        public string TPROUT { get; set; }
        public string DRVRSTATUS { get; set; }
        public string GPSSTATUS { get; set; }
        public string divisionCode { get; set; }
        public string DRYRUN { get; set; }
        public string CONTRA4 { get; set; }
        /// <summary>
        /// MINTEMP and MAXTEMP are independent doubles, and nothing in this type relates one to the
        /// other.
        /// </summary>
        public double MINTEMP { get; set; }
        public double MAXTEMP { get; set; }
        public double RECRYAMT { get; set; }
        public string FUELCARDNO { get; set; }
        public string FUEL_REF { get; set; }
        public string ERAVFlag { get; set; }
        public string Type { get; set; }
        public string ERAVType { get; set; }
        public string ERVfromCity { get; set; }
        public string ERVrouteID { get; set; }
        public double ERVtollFasTag { get; set; }
        public string ERVfromBranch { get; set; }
        /// <summary>
        /// ERVvoucherNo is a double, so the voucher number travels as a number and not as text.
        /// </summary>
        public double ERVvoucherNo { get; set; }
        public string ERVvCity { get; set; }
        public string ERVtoCityBrn { get; set; }
        public string ERVnextBkgBrn { get; set; }
        public string expBkg { get; set; }
        public string expDly { get; set; }
        public string expNextBkg { get; set; }
        public double fleetExp { get; set; }
        public double ERVDSLRate { get; set; }
        public double ERVESTENRT { get; set; }
        public double ERVESTLTS { get; set; }
        public double ERVESTKMPL { get; set; }
        public double ERVMAXKM { get; set; }
        public double ERVDRVRCHRGS { get; set; }
        public double ERVESTToll { get; set; }
        public double ERVDSLAmt { get; set; }
        public double ERVESTTRANSIT { get; set; }
        public double ERVESTTOT { get; set; }
        public string paidbrn { get; set; }
        public double ERVadvCash { get; set; }
        public double ERVadvBank { get; set; }
        /// <summary>
        /// Cost codes, their descriptions, contra amounts, fuel branches and actual rate and
        /// quantity pairs come in fixed slots numbered 1 to 3. Each slot is a separate field and
        /// not a list, so a fourth slot would need new properties.
        /// </summary>
        public string ERVcostCode1 { get; set; }
        public string ERVcostCode2 { get; set; }
        public string ERVcostCode3 { get; set; }
        public string ERVcostCodeDesc1 { get; set; }
        public string ERVcostCodeDesc2 { get; set; }
        public string ERVcostCodeDesc3 { get; set; }
        public double ERVcontra1 { get; set; }
        public double ERVcontra2 { get; set; }
        public double ERVcontra3 { get; set; }
        public string ERVfuelBrn1 { get; set; }
        public string ERVfuelBrn2 { get; set; }
        public string ERVfuelBrn3 { get; set; }
        public double ERVADVTOT { get; set; }
        public double ERVactRate1 { get; set; }
        public double ERVactQty1 { get; set; }
        public double ERVactRate2 { get; set; }
        public double ERVactQty2 { get; set; }
        public double ERVactRate3 { get; set; }
        public double ERVactQty3 { get; set; }
        public string ERVfromState { get; set; }
        public string ERVfromDist { get; set; }
        /// <summary>
        /// ERVfromPIN and ERVtoPIN are doubles, while the matching ERVfromPINArea and ERVtoPINArea
        /// fields are strings.
        /// </summary>
        public double ERVfromPIN { get; set; }
        public string ERVtoState { get; set; }
        public string ERVtoDist { get; set; }
        public double ERVtoPIN { get; set; }
        public string ERVfromPINArea { get; set; }
        public string ERVtoPINArea { get; set; }
        public double ERVpaytmCash { get; set; }
        public double ERVnetCash { get; set; }
        public double ERVpaytmMob { get; set; }
    }
}
