/*
 * Holds six string inputs, from CUST_CODE and CUST_PAN through BASIS, SEGMENT and TYP, and each is
 * null until set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CreditDataRequestModel
    {
        public string CUST_CODE { get; set; }
        public string CUST_PAN { get; set; }
        public string CUST_BRN { get; set; }
        public string BASIS { get; set; }
        public string SEGMENT { get; set; }
        public string TYP { get; set; }
    }
}
