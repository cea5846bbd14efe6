/*
 * One row of BRNCD, REQ_NO and REQ_DT, with the date kept as a string.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ENRVREQReportDataVM
{
    public class ENRVREQReportShowData
    {
        public string BRNCD { get; set; }
        public string REQ_NO { get; set; }
        public string REQ_DT { get; set; }
    }
}
