/*
 * Holds one record of three strings, CUSTCODE, BRN and MOBILE_NO, with no format checks.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.WhatsAppCustData
{
    public class WhatsAppData
    {
        public string CUSTCODE { get; set; }
        public string BRN { get; set; }
        public string MOBILE_NO { get; set; }
    }
}
