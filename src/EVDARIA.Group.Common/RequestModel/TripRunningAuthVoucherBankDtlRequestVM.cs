/*
 * Request body with one string, acCntrCode, null when omitted.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherBankDtlRequestVM
    {
        public string acCntrCode { get; set; }
    }
}
