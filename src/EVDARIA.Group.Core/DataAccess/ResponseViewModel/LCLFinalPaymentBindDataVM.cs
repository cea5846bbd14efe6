/*
 * Groups a CNSBRN, CNSNO and CNSDT row with a wrapper holding an ErrorModelcs and a list of those
 * rows. The outer class only contains these two types, and the date stays text.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class LCLFinalPaymentBindDataVM
    {
        public class LCLFinalPaymentBindData
        {
            public string CNSBRN { get; set; }
            public string CNSNO { get; set; }
            public string CNSDT { get; set; }
        }
        public class LCLFinalPaymentBindDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<LCLFinalPaymentBindData> lCLFinalPaymentBindDatas { get; set; }
        }
    }
}
