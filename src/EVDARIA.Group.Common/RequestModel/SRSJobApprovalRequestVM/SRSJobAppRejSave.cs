/*
 * Carries one save request: header strings FLAG, ROLETYP, USER, JOBNO, JOBBRN, JOBDT and LRYNO,
 * plus the SRSJobAppRej lines in sRSJobAppRejs.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppRejSave
    {
        public string FLAG { get; set; }
        public string ROLETYP { get; set; }
        public string USER { get; set; }
        public string JOBNO { get; set; }
        public string JOBBRN { get; set; }
        public string JOBDT { get; set; }
        public string LRYNO { get; set; }
        /// <summary>
        /// Null unless the caller sets it.
        /// </summary>
        public List<SRSJobAppRej> sRSJobAppRejs { get; set; }
    }
}
