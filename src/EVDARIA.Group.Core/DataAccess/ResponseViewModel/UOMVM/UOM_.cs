/*
 * One row of two strings, UOMCD and UOMNM, null by default.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UOMVM
{
    public class UOM_
    {
        public string UOMCD { get; set; }
        public string UOMNM { get; set; }
    }
}
