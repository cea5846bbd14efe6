/*
 * Pairs BranchCode with MfNo, both strings with no format checks.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class MenifestReportPrintMrnRequestVM
    {
        public string BranchCode { get; set; }
        public string MfNo { get; set; }
    }
}
