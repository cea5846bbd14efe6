/*
 * Pairs CHRG_CODE with CHRG_RATE; the rate is text, not a number.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillOtherChargesVM
{
    public class EwayBillOtherChargesRate
    {
        public string CHRG_CODE { get; set; }
        public string CHRG_RATE { get; set; }
    }
}
