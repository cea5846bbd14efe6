/*
 * Defines request shapes for an item master screen directly in the namespace rather than nested.
 * SrsItemMasterRequestOnSave carries every field as a string, including P_RATE, P_GSTRT and
 * P_EXPIRE_DATE, plus a list of SrsItemMasterRequestUpdate rows; each other class carries two
 * search or filter strings.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.SrsItemMasterRequestVM
{
    public class SrsItemMasterRequestOnItemGrpCode
    {
        public string P_ITEM_GRPCD { get; set; }
        public string P_ITEM_CD { get; set; }
    }

    public class SrsItemMasterRequestOnSave
    {
        public string P_RDO { get; set; }
        public string P_TXT_ITEMCD { get; set; }
        public string P_TXT_ITEMDECS { get; set; }
        public string P_ITEM_GRPCD { get; set; }
        public string P_ITEM_CAT { get; set; }
        public string P_ACCOUNTCD { get; set; }
        public string P_STATUS { get; set; }
        public string P_EXPIRE_DATE { get; set; }
        public string P_LGNUSR { get; set; }
        public string P_LGNBRN { get; set; }
        /// <summary>
        /// Rates and charges arrive as strings, so no numeric check happens at this layer.
        /// </summary>
        public string P_RATE { get; set; }
        public string P_TXT_LABOURCHRG { get; set; }
        public string P_GSTRT { get; set; }
        public string P_BATTERY { get; set; }
        public string P_SAC_HSN { get; set; }
        public List<SrsItemMasterRequestUpdate> srsItemMasterRequestUpdates { get; set; }
    }

    public class SrsItemMasterRequestUpdate
    {
        /// <summary>
        /// V_ITEM_CODE is a double while the other update fields, including the rate, are strings.
        /// </summary>
        public double V_ITEM_CODE { get; set; }
        public string V_RATE { get; set; }
        public string V_LABOUR_CHARGE { get; set; }
        public string V_GST_RATE { get; set; }
        public string V_SAC_HSN { get; set; }
    }

    public class SrsItemMasterUpdateShowDataMethod
    {
        public string P_RADIO { get; set; }
        public string P_TXT_SEARCH { get; set; }
    }

    /// <summary>
    /// Carries the same two fields as SrsItemMasterGroupCodeShowMethod below.
    /// </summary>
    public class SrsItemMasterUpdateExportDataMethod
    {
        public string P_ITEM_GROUP_CODE { get; set; }
        public string P_ITEM_CODE { get; set; }
    }

    public class SrsItemMasterGroupCodeShowMethod
    {
        public string P_ITEM_GROUP_CODE { get; set; }
        public string P_ITEM_CODE { get; set; }
    }
}
