/*
 * Holds RoleType and LoginBranch as strings, with no allowed values enforced.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class KpiReportLoadDataListRequestVM
    {
        public string RoleType { get; set; }
        public string LoginBranch { get; set; }
    }
}
