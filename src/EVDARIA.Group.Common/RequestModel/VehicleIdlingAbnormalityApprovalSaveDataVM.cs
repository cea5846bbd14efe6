/*
 * Carries an approval save: region, branch, fleet number, login user and login branch, plus a list
 * of rows. Each VehicleIdlingAbnormalityApprovalSaveData row splits its start and its end into
 * separate date, hour and minute strings. Each row also carries the document number, Appflg,
 * Resion, Remarks, ResionRemarks, location, type, serial number, document branch and voucher date.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class VehicleIdlingAbnormalityApprovalSaveDataVM
    {
        public List<VehicleIdlingAbnormalityApprovalSaveData> vehicleIdlingAbnormalityApprovalSaveDatas { get; set; }
        public string Region { get; set; }
        public string Branch { get; set; }
        public string Fltno { get; set; }
        public string LoginUser { get; set; }
        public string LoginBranch { get; set; }
    }

    public class VehicleIdlingAbnormalityApprovalSaveData
    {
        public string FrmDate { get; set; }
        /// <summary>
        /// Hours and minutes are strings, so a value such as 25 or 61 is not rejected here.
        /// </summary>
        public string Frmhh { get; set; }
        public string Frmmi { get; set; }
        public string Todt { get; set; }
        public string Tohh { get; set; }
        public string Tomi { get; set; }
        public string Docno { get; set; }
        public string Appflg { get; set; }
        public string Resion { get; set; }
        public string Remarks { get; set; }
        public string FrmLoc { get; set; }
        public string DocType { get; set; }
        public string SrNo { get; set; }
        public string DocBrn { get; set; }
        public string VouDate { get; set; }
        public string ResionRemarks { get; set; }
    }
}
