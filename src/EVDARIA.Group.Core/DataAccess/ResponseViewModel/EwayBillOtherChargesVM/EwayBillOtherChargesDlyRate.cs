/*
 * Pairs DDLY_KM with DDLY_RATE as strings, leaving numeric parsing to callers.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillOtherChargesVM
{
    public class EwayBillOtherChargesDlyRate
    {
        public string DDLY_KM { get; set; }
        public string DDLY_RATE { get; set; }
    }
}
