/*
 * Holds CR_LIMIT, OSAMT and CREDIT_FLAG as strings, with no numeric parsing in this type.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditCheckVM
{
    public class CreditCheck
    {
        public string CR_LIMIT { get; set; }
        public string OSAMT { get; set; }
        public string CREDIT_FLAG { get; set; }
    }
}
