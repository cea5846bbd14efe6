/*
 * Both KAM_CREDIT_LIMIT and KAM_FLAG are strings, so no numeric limit is enforced here.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KAMCreditDataVM
{
    public class KAMCreditData
    {
        public string KAM_CREDIT_LIMIT { get; set; }
        public string KAM_FLAG { get; set; }
    }
}
