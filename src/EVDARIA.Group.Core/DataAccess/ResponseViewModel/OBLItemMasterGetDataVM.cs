/*
 * Nests an ICD/DESC string row and its list envelope with an ErrorModelcs, and the envelope's list
 * stays null until a producer fills it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class OBLItemMasterGetDataVM
    {
        public class OBLItemMasterGetData
        {
            public string ICD { get; set; }
            public string DESC { get; set; }
        }

        public class OBLItemMasterGetDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<OBLItemMasterGetData> oBLItemMasterGetDatas { get; set; }
        }
    }
}
