/*
 * Nests a CNSNO row with a CHKFLG string and a wrapper that returns a list of them beside an
 * ErrorModelcs. CHKFLG is free text, so no flag values are checked here.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class LCLFinalPaymentCheckBoxVM
    {
        public class LCLFinalPaymentCheckBox
        {
            public string CNSNO { get; set; }
            public string CHKFLG { get; set; }
        }
        public class LCLFinalPaymentCheckBoxList
        {
            public ErrorModelcs Error { get; set; }
            public List<LCLFinalPaymentCheckBox> lCLFinalPaymentCheckBoxes { get; set; }
        }
    }
}
