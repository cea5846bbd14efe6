/*
 * Pairs an ErrorModelcs with a list of MilkRunItemMasterGetCustomerData rows, and neither is
 * initialized, so readers must handle null for both.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterGetCustomerVM
{
    public class MilkRunItemMasterGetCustomerDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<MilkRunItemMasterGetCustomerData> milkRunItemMasterGetCustomerDatas { get; set; }
    }
}
