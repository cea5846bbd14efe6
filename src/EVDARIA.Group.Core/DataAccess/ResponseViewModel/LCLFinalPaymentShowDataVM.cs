/*
 * Describes one row of nineteen string fields and a wrapper that returns a list of them with an
 * ErrorModelcs, both nested in an outer class with no members of its own. Amounts, percentages,
 * flags and the date are all text, so any arithmetic or comparison on them must parse each value
 * first.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class LCLFinalPaymentShowDataVM
    {
        public class LCLFinalPaymentShowData
        {
            public string BRN { get; set; }
            public string LCL_NO { get; set; }
            public string LCL_DATE { get; set; }
            /// <summary>
            /// Amounts are strings, so sorting on them compares characters: "100" sorts before "20"
            /// unless both are parsed.
            /// </summary>
            public string TOTAL_AMOUNT { get; set; }
            public string ADVANCE { get; set; }
            public string BALANCE_AMOUNT { get; set; }
            /// <summary>
            /// TDS_FLAG and TDS_PER are text too, so a percentage such as "2" must be parsed before
            /// it is applied to an amount.
            /// </summary>
            public string TDS_FLAG { get; set; }
            public string TDS_PER { get; set; }
            public string NET_AMOUNT { get; set; }
            public string CNS_CLN { get; set; }
            public string VENDOR_CODE { get; set; }
            public string PAN_NO { get; set; }
            public string PAYMENT_MADE_TO { get; set; }
            public string LCL_tot { get; set; }
            public string LCP_tot { get; set; }
            public string Broker_code { get; set; }
            public string LCLGST { get; set; }
            public string BRANCH_GSTIN { get; set; }
            public string VENDOR_GSTIN { get; set; }
        }
        public class LCLFinalPaymentShowDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<LCLFinalPaymentShowData> lCLFinalPaymentShowDatas { get; set; }
        }
    }
}
