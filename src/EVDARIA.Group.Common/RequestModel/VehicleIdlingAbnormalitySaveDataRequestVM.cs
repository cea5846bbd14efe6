/*
 * Carries a save request: Document, login user and branch, Regn, Brn and Fltno, plus a list of
 * VehicleIdlingAbnormalitySaveData rows. Each row gives its start and its end as separate date,
 * hour and minute strings, together with Resion, Remarks and FromLoc. The list is null unless set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class VehicleIdlingAbnormalitySaveDataRequestVM
    {
        public string Document { get; set; }
        public string LoginUser { get; set; }
        public string LoginBranch { get; set; }
        public string Regn { get; set; }
        public string Brn { get; set; }
        public string Fltno { get; set; }
        public List<VehicleIdlingAbnormalitySaveData> vehicleIdlingAbnormalitySaveDatas { get; set; }
    }

    public class VehicleIdlingAbnormalitySaveData
    {
        public string FromDate { get; set; }
        public string FromHr { get; set; }
        public string FromMm { get; set; }
        public string ToDate { get; set; }
        public string ToHr { get; set; }
        public string ToMm { get; set; }
        public string Resion { get; set; }
        public string Remarks { get; set; }
        public string FromLoc { get; set; }
    }
}
