/*
 * Carries one save request: a header with SummaryNo as a double, string SummaryDate, BranchCode,
 * LoginUser and LoginBranch, and a list of TevEnrvSummarySaveData rows.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TevEnrvSummarySaveDataRequestVM
    {
        public double SummaryNo { get; set; }
        public string SummaryDate { get; set; }
        public string BranchCode { get; set; }
        public string LoginUser { get; set; }
        public string LoginBranch { get; set; }
        public List<TevEnrvSummarySaveData> tevEnrvSummarySaveDatas { get; set; }
    }

    public class TevEnrvSummarySaveData
    {
        public string VoucherType { get; set; }
        /// <summary>
        /// FltNo and VoucherNo are doubles, zero when omitted.
        /// </summary>
        public double FltNo { get; set; }
        public double VoucherNo { get; set; }
        public string RefId { get; set; }
    }
}
