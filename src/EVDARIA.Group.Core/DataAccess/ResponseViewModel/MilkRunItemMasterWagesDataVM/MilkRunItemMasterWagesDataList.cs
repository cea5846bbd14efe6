/*
 * Bundles an ErrorModelcs with MilkRunItemMasterWagesData rows, and both default to null, so an
 * instance that was never filled carries no list.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterWagesDataVM
{
    public class MilkRunItemMasterWagesDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<MilkRunItemMasterWagesData> milkRunItemMasterWagesDatas { get; set; }
    }
}
