/*
 * Two doubles, CONTRACTRATE and CONTRACTAMOUNT, both 0 until assigned.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLRateVM
{
    public class TCSCLRate
    {
        public double CONTRACTRATE { get; set; }
        public double CONTRACTAMOUNT { get; set; }
    }
}
