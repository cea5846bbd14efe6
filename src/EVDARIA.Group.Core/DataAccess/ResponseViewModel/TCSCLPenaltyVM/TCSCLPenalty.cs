/*
 * One row of two strings, TCSNO and ROUTENO, plus a double PENALTY defaulting to 0.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLPenaltyVM
{
    public class TCSCLPenalty
    {
        public string TCSNO { get; set; }
        public string ROUTENO { get; set; }
        public double PENALTY { get; set; }
    }
}
