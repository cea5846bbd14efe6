/*
 * Declares no members, so an instance carries no data.
 */
namespace EVDARIA.Group.Common.RequestModel.MenifestReportGetBranchRequestVM
{
    public class MenifestReport
    {
    }
}
