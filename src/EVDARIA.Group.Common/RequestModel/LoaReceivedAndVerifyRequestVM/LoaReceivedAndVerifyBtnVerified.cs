/*
 * Sends a list of LoaReceivedAndVerifyBtnVerifiedList rows together with shared values: loginUser,
 * cmd, file, a double divCode and branch. Each row names one record by V_BRN, V_LOANO and V_LOADT
 * and adds V_RMKS text, and the list is null unless assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.LoaReceivedAndVerifyRequestVM
{
    public class LoaReceivedAndVerifyBtnVerified
    {
        public List<LoaReceivedAndVerifyBtnVerifiedList> verifyBtnVerifiedLists { get; set; }
        public string loginUser { get; set; }
        public string cmd { get; set; }
        public string file { get; set; }
        public double divCode { get; set; }
        public string branch { get; set; }
    }

    public class LoaReceivedAndVerifyBtnVerifiedList
    {
        public string V_BRN { get; set; }
        public string V_LOANO { get; set; }
        public string V_LOADT { get; set; }
        public string V_RMKS { get; set; }
    }
}
