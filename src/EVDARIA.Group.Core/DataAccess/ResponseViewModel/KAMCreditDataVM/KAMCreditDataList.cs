/*
 * Returns KAMCreditData rows with an ErrorModelcs, and the list stays null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KAMCreditDataVM
{
    public class KAMCreditDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<KAMCreditData> kAMCreditData { get; set; }
    }
}
