/*
 * Request body pairing acCntrCode with bankAcCode, both strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherBankAcNoDtlRequestVM
    {
        public string acCntrCode { get; set; }
        public string bankAcCode { get; set; }
    }
}
