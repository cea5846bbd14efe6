/*
 * Bundles four string filters, BRN, CUST_GSTIN, CUSTNAME and TYP, and any of them may stay null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class GetCneeDtlRequestModel
    {
        public string BRN { get; set; }
        public string CUST_GSTIN { get; set; }
        public string CUSTNAME { get; set; }
        public string TYP { get; set; }
    }
}
