/*
 * Defines a row of REGIS, GPSDT and LOCATION strings and a list class pairing those rows with an
 * ErrorModelcs. GPSDT is kept as text, so nothing here parses or checks it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityApprovalGpsDataVM
{
    public class VehicleIdlingAbnormalityApprovalGpsData
    {
        public string REGIS { get; set; }
        public string GPSDT { get; set; }
        public string LOCATION { get; set; }
    }

    public class VehicleIdlingAbnormalityApprovalGpsDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<VehicleIdlingAbnormalityApprovalGpsData> vehicleIdlingAbnormalityApprovalGpsDatas { get; set; }
    }
}
