/*
 * Holds FLTBRN and ACNTRCD codes plus FDATE and TDATE, all kept as unparsed strings.
 */
namespace EVDARIA.Group.Common.RequestModel.KYTAttandanceRptRequestVM
{
    public class KYTAttandanceRptShow
    {
        public string FLTBRN { get; set; }
        public string ACNTRCD { get; set; }
        public string FDATE { get; set; }
        public string TDATE { get; set; }
    }
}
