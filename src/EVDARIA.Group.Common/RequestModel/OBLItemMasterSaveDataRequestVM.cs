/*
 * Sends a list of OBLItemMasterSaveData rows with Brn, a double CustomerCode and LoginUser given
 * once for all of them. Each row carries a Flag, item codes, a FromDate and ToDate pair as
 * strings, and double measures that default to zero.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class OBLItemMasterSaveDataRequestVM
    {
        public List<OBLItemMasterSaveData> oBLItemMasterSaveDatas { get; set; }
        public string Brn { get; set; }
        /// <summary>
        /// CustomerCode is a double here, while OBLItemMasterGetDataRequestVM keeps CustomerCode as
        /// a string.
        /// </summary>
        public double CustomerCode { get; set; }
        public string LoginUser { get; set; }
    }

    public class OBLItemMasterSaveData
    {
        public string Flag { get; set; }
        public string ItemGroupCode { get; set; }
        public string ItemCode { get; set; }
        public string Desc { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public double NetWeight { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Hight { get; set; }
        public double Fo { get; set; }
        public double Ro { get; set; }
        public double Wb { get; set; }
        public double Gc { get; set; }
    }
}
