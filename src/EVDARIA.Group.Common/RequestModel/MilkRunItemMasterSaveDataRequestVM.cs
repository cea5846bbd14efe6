/*
 * Wraps a list of MilkRunItemMasterSaveData rows with Supplier, Branch, CustomerCode and LoginUser
 * strings given once for every row. The list is null unless assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class MilkRunItemMasterSaveDataRequestVM
    {
        public string Supplier { get; set; }
        public string Branch { get; set; }
        public string CustomerCode { get; set; }
        public string LoginUser { get; set; }
        public List<MilkRunItemMasterSaveData> milkRunItemMasterSaveDatas { get; set; }
    }
}
