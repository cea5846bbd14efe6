/*
 * Nests a BNKCD/BNKNM row and a wrapper pairing an ErrorModelcs with a list of those rows. Callers
 * name both types through the otherwise empty outer class.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class LCLFinalPaymentLoadDataVM
    {
        public class LCLFinalPaymentLoadData
        {
            public string BNKCD { get; set; }
            public string BNKNM { get; set; }
        }
        public class LCLFinalPaymentLoadDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<LCLFinalPaymentLoadData> lCLFinalPaymentLoadDatas { get; set; }
        }
    }
}
