/*
 * Wraps one string, divCode, in lowercase, unlike the DivCode of CommonCMBranchRegionRequest1VM.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CommonCMBranchRegionRequestVM
    {
        public string divCode { get; set; }
    }
}
