/*
 * Carries one rate row to upload. It covers supplier, division, branch, service, customer, from
 * and to locations, product, vehicle, a range, rates, effective dates, approval data and five
 * unit-of-measure slots. Numeric ids, the range start, the rates and deliveryPoints are doubles
 * and are 0 unless set. Codes, names, flags and dates are strings and stay null.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPUploadBtnreq
    {
        public string loginBrn { get; set; }
        /// <summary>
        /// suppCd holds a supplier code as a double and suppCode holds one as a string; the two are
        /// separate, and nothing here keeps them equal.
        /// </summary>
        public double suppCd { get; set; }
        public string panNo { get; set; }
        public double divCd { get; set; }
        public string brnCd { get; set; }
        public double srNo { get; set; }
        public double srvcCd { get; set; }
        public string custBrnCD { get; set; }
        public double CustCd { get; set; }
        public string suppCode { get; set; }
        public string suppName { get; set; }
        public string fromLocTyp { get; set; }
        public string fromLoc { get; set; }
        public string toLocTyp { get; set; }
        public string toLoc { get; set; }
        public string ownrShip { get; set; }
        public string product { get; set; }
        public string productName { get; set; }
        public string UOM { get; set; }
        public string vehTyp { get; set; }
        public string vehNo { get; set; }
        public string fleetNo { get; set; }
        /// <summary>
        /// fromRange is a double but toRange is a string, so the two ends of a range are read in
        /// different ways.
        /// </summary>
        public double fromRange { get; set; }
        public string toRange { get; set; }
        public double rate { get; set; }
        public double minRate { get; set; }
        /// <summary>
        /// effectFrom and effectTo are strings, so their format and their order are not checked
        /// here.
        /// </summary>
        public string effectFrom { get; set; }
        public string effectTo { get; set; }
        public string approvalFlag { get; set; }
        public string approvedBY { get; set; }
        public string approvedDT { get; set; }
        public string loginUser { get; set; }
        public double deliveryPoints { get; set; }
        public string custFlag { get; set; }
        /// <summary>
        /// UOM1 to UOM5 each come as a description, a code and a double rate. The five slots are
        /// separate fields and not a list, so a sixth slot would need new properties.
        /// </summary>
        public string UOM1Desc { get; set; }
        public string UOM1 { get; set; }
        public double rate1 { get; set; }
        public string UOM2Desc { get; set; }
        public string UOM2 { get; set; }
        public double rate2 { get; set; }
        public string UOM3Desc { get; set; }
        public string UOM3 { get; set; }
        public double rate3 { get; set; }
        public string UOM4Desc { get; set; }
        public string UOM4 { get; set; }
        public double rate4 { get; set; }
        public string UOM5Desc { get; set; }
        public string UOM5 { get; set; }
        public double rate5 { get; set; }
        public string routeFlag { get; set; }
        public string routeCode { get; set; }
    }
}
