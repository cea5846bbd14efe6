/*
 * Defines a row of four strings, FLTNO, DOCNO, FRMDT and TODT, and a list class pairing such rows
 * with an ErrorModelcs. The dates are plain text, so no format or range is enforced.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityApprovalData1VM
{
    public class VehicleIdlingAbnormalityData1
    {
        public string FLTNO { get; set; }
        public string DOCNO { get; set; }
        public string FRMDT { get; set; }
        public string TODT { get; set; }
    }

    public class VehicleIdlingAbnormalityDataList1
    {
        public ErrorModelcs Error { get; set; }
        public List<VehicleIdlingAbnormalityData1> vehicleIdlingAbnormalityData1s { get; set; }
    }
}
