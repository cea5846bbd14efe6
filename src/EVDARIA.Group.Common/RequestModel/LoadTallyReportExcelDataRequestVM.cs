/*
 * Holds LoginBranch, CustomerCode and ShipTo, three strings with no validation.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LoadTallyReportExcelDataRequestVM
    {
        public string LoginBranch { get; set; }
        public string CustomerCode { get; set; }
        public string ShipTo { get; set; }
    }
}
