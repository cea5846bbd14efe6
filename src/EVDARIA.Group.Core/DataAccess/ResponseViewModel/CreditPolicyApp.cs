/*
 * Single, non-list result: CUSTCODE, CUST_BRN and STATUS strings beside an ErrorModelcs slot.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class CreditPolicyApp
    {
        public ErrorModelcs Error { get; set; }
        public string CUSTCODE { get; set; }
        public string CUST_BRN { get; set; }
        public string STATUS { get; set; }
    }
}
