/*
 * Response shape that returns four lists in one result: CBS rows, bank rows, bank balance and
 * totals. The CBS rows carry CHQ_ADV_NO and the bank rows carry NARR in its place, so the two row
 * types are not interchangeable. All amounts are strings.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineShowDataVM
    {
        public class BRSOnlineCBSData
        {
            public string REF_NO { get; set; }
            public string CHQ_ADV_NO { get; set; }
            public string CR_AMT { get; set; }
            public string DR_AMT { get; set; }
        }
        public class BRSOnlineBankData
        {
            public string REF_NO { get; set; }
            public string NARR { get; set; }
            public string CR_AMT { get; set; }
            public string DR_AMT { get; set; }
        }
        /// <summary>
        /// BANK_BAL is a single string per row. It is still exposed as a list in BankBalData, so
        /// readers usually take its first element.
        /// </summary>
        public class BRSOnlineBankBalancedata
        {
            public string BANK_BAL { get; set; }
        }
        /// <summary>
        /// TOT_CR and TOT_DR are strings, so comparing them with sums of CR_AMT and DR_AMT needs
        /// parsing on both sides.
        /// </summary>
        public class BRSOnlineBankTotalData
        {
            public string TOT_CR { get; set; }
            public string TOT_DR { get; set; }
        }
        /// <summary>
        /// Each of the four lists is set on its own, so any of them may be null even when the
        /// others are filled.
        /// </summary>
        public class BRSOnlineShowDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineCBSData> CBSData { get; set; }
            public List<BRSOnlineBankData> BankData { get; set; }
            public List<BRSOnlineBankBalancedata> BankBalData { get; set; }
            public List<BRSOnlineBankTotalData> TotalData { get; set; }
        }
    }
}
