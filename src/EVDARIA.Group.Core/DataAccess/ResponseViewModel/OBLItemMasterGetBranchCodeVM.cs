/*
 * Nests a BRNCD/BRNNM row and its ErrorModelcs list envelope inside an outer class with no
 * members, so callers refer to them as OBLItemMasterGetBranchCodeVM.OBLItemMasterGetBranchCode.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class OBLItemMasterGetBranchCodeVM
    {
        public class OBLItemMasterGetBranchCode
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }

        public class OBLItemMasterGetBranchCodeList
        {
            public ErrorModelcs Error { get; set; }
            public List<OBLItemMasterGetBranchCode> oBLItemMasterGetBranchCodes { get; set; }
        }
    }
}
