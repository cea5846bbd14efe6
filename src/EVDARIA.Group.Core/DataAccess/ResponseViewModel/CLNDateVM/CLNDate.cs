/*
 * Row holding one CLNDT string.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CLNDateVM
{
    public class CLNDate
    {
        public string CLNDT { get; set; }
    }
}
