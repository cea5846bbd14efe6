/*
 * Collects customer code, branch and PAN strings, Pen_Bkg_Amt and Next_Pay_Amt as doubles
 * defaulting to 0, remarks, login and mail strings, and PTYPE; Next_Pay_Date stays a string, so no
 * date format is enforced.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CreditPolicyReq
    {
        public string CustCode { get; set; }
        public string CustBranch { get; set; }
        public string CustPanNo { get; set; }
        public double Pen_Bkg_Amt { get; set; }
        public string Next_Pay_Date { get; set; }
        public double Next_Pay_Amt { get; set; }
        public string Remarks { get; set; }
        public string LoginUser { get; set; }
        public string LoginBranch { get; set; }
        public string CM_Mail { get; set; }
        public string Brn_Mail { get; set; }
        public string PTYPE { get; set; }
    }
}
