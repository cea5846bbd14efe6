/*
 * Pairs RGNCD and ACNTRCD strings, each null until a caller sets it.
 */
namespace EVDARIA.Group.Common.RequestModel.ENRVREQReportRequestVM
{
    public class ENRVReportBranch
    {
        public string RGNCD { get; set; }
        public string ACNTRCD { get; set; }
    }
}
