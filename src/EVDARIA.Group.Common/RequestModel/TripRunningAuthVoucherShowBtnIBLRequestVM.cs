/*
 * Carries a fleet number, login branch, branch code and pick number, plus a list of challan rows
 * that each give a number, a from branch, a date and a to branch. Every row field is a string, and
 * the list is null unless it is sent.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherShowBtnIBLRequestVM
    {
        public string fleetNo { get; set; }
        public string loginBranch { get; set; }
        public string branchCode { get; set; }
        public string pickNo { get; set; }
        public List<TripRunningAuthVoucherShowBtnIBLReqlist> voucherShowBtnIBLReqlists { get; set; }
        public class TripRunningAuthVoucherShowBtnIBLReqlist
        {
            public string V_CLNNO { get; set; }
            public string V_FRMBRN { get; set; }
            public string V_CLNDT { get; set; }
            public string V_TOBRN { get; set; }
        }
    }
}
