/*
 * Gathers rate inputs from Payment_At, bkg_brn and dly_brn through cust_code, cnee_code, segment,
 * door_dly, uom and cns_date as strings; only declareval is a double, defaulting to 0.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class FetchRateReq
    {
        public string Payment_At { get; set; }
        public string bkg_brn { get; set; }
        public string dly_brn { get; set; }
        public string cust_code { get; set; }
        public string basis { get; set; }
        public string cnee_code { get; set; }
        public string segment { get; set; }
        public string door_dly { get; set; }
        public string DOOR_DLY_NAME { get; set; }
        public string uom { get; set; }
        /// <summary>
        /// act_wt and km are strings, so a value like 12.5 arrives as text and must be parsed
        /// before any arithmetic.
        /// </summary>
        public string act_wt { get; set; }
        public string cns_date { get; set; }
        public string km { get; set; }
        public string typ { get; set; }
        public double declareval { get; set; }
        public string risk { get; set; }
    }
}
