/*
 * One row of CNSNO, CNSDT and BRNCD values, all kept as plain strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationCnsP
    {
        public string CNSNO { get; set; }
        public string CNSDT { get; set; }
        public string BRNCD { get; set; }
    }
}
