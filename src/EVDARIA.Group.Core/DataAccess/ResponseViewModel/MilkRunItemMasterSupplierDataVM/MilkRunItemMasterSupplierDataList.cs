/*
 * Pairs an ErrorModelcs with MilkRunItemMasterSupplierData rows, and the list is null, not empty,
 * until something assigns it.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterSupplierDataVM
{
    public class MilkRunItemMasterSupplierDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<MilkRunItemMasterSupplierData> milkRunItemMasterSupplierDatas { get; set; }
    }
}
