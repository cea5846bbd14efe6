/*
 * Wraps one LoginBranch string and carries nothing else.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LoadTallyReportMis1RequestVM
    {
        public string LoginBranch { get; set; }
    }
}
