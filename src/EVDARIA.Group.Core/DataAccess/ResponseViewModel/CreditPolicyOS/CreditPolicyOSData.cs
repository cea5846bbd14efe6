/*
 * One row of CUSTCODE, CUST_BRN and PEN_BKG_AMT, with the amount held as a string.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditPolicyOS
{
    public class CreditPolicyOSData
    {
        public string CUSTCODE { get; set; }
        public string CUST_BRN { get; set; }
        public string PEN_BKG_AMT { get; set; }
    }
}
