/*
 * Carries ItemData rows in ItemDtl beside an ErrorModelcs, both null by default.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ItemDataVM
{
    public class ItemDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<ItemData> ItemDtl { get; set; }
    }
}
