/*
 * Branch row of a BRNCD code and a BRNNM name, both strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ENRVREQReportDataVM
{
    public class ENRVReportBranchData
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }
}
