/*
 * Holds CustomerCode with a FromeDate and a ToDate, all kept as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LoadTallyReportMenifestRequestVM
    {
        public string CustomerCode { get; set; }
        public string FromeDate { get; set; }
        public string ToDate { get; set; }
    }
}
