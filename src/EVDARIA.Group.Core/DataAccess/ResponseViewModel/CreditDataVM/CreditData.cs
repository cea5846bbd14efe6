/*
 * Holds CR_LIMIT, OSAMT and ON_ACT_BAL as strings; no numeric conversion happens in this type.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditDataVM
{
    public class CreditData
    {
        public string CR_LIMIT { get; set; }
        public string OSAMT { get; set; }
        public string ON_ACT_BAL { get; set; }
    }
}
