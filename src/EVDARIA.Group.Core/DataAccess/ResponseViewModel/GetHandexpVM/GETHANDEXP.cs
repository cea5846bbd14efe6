/*
 * Pairs LHCNO with HAND_EXP, both stored as plain strings here.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetHandexpVM
{
    public class GETHANDEXP
    {
        public string LHCNO { get; set; }
        public string HAND_EXP { get; set; }
    }
}
