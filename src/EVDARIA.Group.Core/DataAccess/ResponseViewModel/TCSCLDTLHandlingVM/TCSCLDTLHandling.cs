/*
 * One row: the string LOAD_LOC and the double LOAD_HAND, which defaults to 0.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLHandlingVM
{
    public class TCSCLDTLHandling
    {
        public string LOAD_LOC { get; set; }
        public double LOAD_HAND { get; set; }
    }
}
