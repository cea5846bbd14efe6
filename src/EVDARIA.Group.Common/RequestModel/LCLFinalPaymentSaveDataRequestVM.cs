/*
 * Gathers a single save request made of header strings, many double amounts and tax figures, and a
 * list of LCLFinalPaymentSaveDataCns entries. Numeric fields default to zero, while strings and
 * the list default to null, so an omitted number cannot be told apart from a real zero. Amounts
 * use double, so binary rounding applies whenever they are summed.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentSaveDataRequestVM
    {
        public string LclBrn { get; set; }
        /// <summary>
        /// LclNo is an int here, while the check-box and pop-up request types in this namespace
        /// keep LclNo as a string.
        /// </summary>
        public int LclNo { get; set; }
        public string LclDate { get; set; }
        public string ChqNo { get; set; }
        public string TranType { get; set; }
        public string Acntr { get; set; }
        public string PayDate { get; set; }
        public string VndrCode { get; set; }
        public string PayType { get; set; }
        /// <summary>
        /// The type does not compute NetAmount, SubTotl or any other total from the remaining
        /// amounts, and each value arrives exactly as sent.
        /// </summary>
        public double NetAmount { get; set; }
        public string LoginBrn { get; set; }
        public string LoginUser { get; set; }
        public double BalAmt { get; set; }
        public double HandAmt { get; set; }
        public double OthAmt { get; set; }
        public double DedAmt { get; set; }
        public string BilNo { get; set; }
        public string BilDate { get; set; }
        public double Cgst { get; set; }
        public double Sgst { get; set; }
        public double Igst { get; set; }
        public double SubTotl { get; set; }
        public double TdsAmt { get; set; }
        public string Panno { get; set; }
        public string Broker { get; set; }
        public string Input { get; set; }
        public string Output { get; set; }
        public string AccNo { get; set; }
        public double TdsPer { get; set; }
        public string Cntr { get; set; }
        public string Regn { get; set; }
        public string BnkCode { get; set; }
        public string ChqDate { get; set; }
        public double Vndr_base_amt { get; set; }
        public double Vndr_tot { get; set; }
        public double Vndr_cgst { get; set; }
        public double Vndr_sgst { get; set; }
        public double Vndr_igst { get; set; }
        public double toll_amt { get; set; }
        public string v_saac_code { get; set; }
        public string v_cn_bill_no { get; set; }
        public string v_cn_bill_date { get; set; }
        public double v_cn_base_amt { get; set; }
        public double v_cn_cgst { get; set; }
        public double v_cn_sgst { get; set; }
        public double v_cn_igst { get; set; }
        public double v_cn_tot_amt { get; set; }
        /// <summary>
        /// This list is null unless assigned, so code that iterates over it has to handle the null
        /// case.
        /// </summary>
        public List<LCLFinalPaymentSaveDataCns> lCLFinalPaymentSaveDatas { get; set; }
    }
}
