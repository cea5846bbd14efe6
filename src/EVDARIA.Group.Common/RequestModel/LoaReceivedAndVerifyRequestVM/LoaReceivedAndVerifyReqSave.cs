/*
 * Sends a list of rows, each keyed by V_BRN, V_LOANO and V_LOADT, with roleType, loginBrn and
 * loginUser given once for all rows. The list is null unless assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.LoaReceivedAndVerifyRequestVM
{
    public class LoaReceivedAndVerifyReqSave
    {
        public List<LoaReceivedAndVerifyReqSaveList> verifyReqSaveLists { get; set; }
        public string roleType { get; set; }
        public string loginBrn { get; set; }
        public string loginUser { get; set; }
    }

    public class LoaReceivedAndVerifyReqSaveList
    {
        public string V_BRN { get; set; }
        public string V_LOANO { get; set; }
        public string V_LOADT { get; set; }
    }
}
