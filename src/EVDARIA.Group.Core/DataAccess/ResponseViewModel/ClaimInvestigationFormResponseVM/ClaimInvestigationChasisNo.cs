/*
 * Row holding one CHASIS_NO string.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationChasisNo
    {
        public string CHASIS_NO { get; set; }
    }
}
