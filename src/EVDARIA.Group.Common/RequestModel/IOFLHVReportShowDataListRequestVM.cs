/*
 * Combines a RdoValue selector string with a CbsFromDate and CbsToDate pair and four code filters,
 * all strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class IOFLHVReportShowDataListRequestVM
    {
        public string RdoValue { get; set; }
        /// <summary>
        /// Both dates stay text, so comparing or ordering them is left to whatever reads this type.
        /// </summary>
        public string CbsFromDate { get; set; }
        public string CbsToDate { get; set; }
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
        public string FltBranchCode { get; set; }
        public string FltNo { get; set; }
    }
}
