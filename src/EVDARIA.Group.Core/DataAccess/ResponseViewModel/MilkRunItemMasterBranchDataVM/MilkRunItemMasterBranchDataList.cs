/*
 * Wraps MilkRunItemMasterBranchData rows with an ErrorModelcs result, and both properties stay
 * null until a producer assigns them.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterBranchDataVM
{
    public class MilkRunItemMasterBranchDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<MilkRunItemMasterBranchData> milkRunItemMasterBranchDatas { get; set; }
    }
}
