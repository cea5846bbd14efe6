/*
 * Holds BRNCD, RGNCD and ACNTRCD with an FDATE to TDATE range, all as text strings.
 */
namespace EVDARIA.Group.Common.RequestModel.ENRVREQReportRequestVM
{
    public class ENRVREQReportShow
    {
        public string BRNCD { get; set; }
        public string RGNCD { get; set; }
        public string ACNTRCD { get; set; }
        public string FDATE { get; set; }
        public string TDATE { get; set; }
    }
}
