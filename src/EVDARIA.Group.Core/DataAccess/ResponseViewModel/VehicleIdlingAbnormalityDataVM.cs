/*
 * Defines a row of FLTNO, FRMDT and TODT strings and a list class pairing those rows with an
 * ErrorModelcs. Unlike VehicleIdlingAbnormalityData1, the row has no DOCNO.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityDataVM
{
    public class VehicleIdlingAbnormalityData
    {
        public string FLTNO { get; set; }
        public string FRMDT { get; set; }
        public string TODT { get; set; }
    }

    public class VehicleIdlingAbnormalityDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<VehicleIdlingAbnormalityData> vehicleIdlingAbnormalityDatas { get; set; }
    }
}
