/*
 * Nests an ACCODE/ACNAME row and its wrapper, which pairs an ErrorModelcs with a list of rows,
 * inside an outer class with no members of its own. The list starts null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class LCLFinalPaymentAccountCodeVM
    {
        public class LCLFinalPaymentAccountCode
        {
            public string ACCODE { get; set; }
            public string ACNAME { get; set; }
        }
        public class LCLFinalPaymentAccountCodeList
        {
            public ErrorModelcs Error { get; set; }
            public List<LCLFinalPaymentAccountCode> lCLFinalPaymentAccountCodes { get; set; }
        }
    }
}
