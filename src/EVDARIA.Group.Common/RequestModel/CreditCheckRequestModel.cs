/*
 * Carries limit, amount and balance figures as doubles plus segment and flag strings for one
 * check; an unset amount reads as 0 and an unset flag as null.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CreditCheckRequestModel
    {
        public double CR_LIMIT { get; set; }
        public double CR_AMT { get; set; }
        public double OSAMT { get; set; }
        public double ON_ACT_BAL { get; set; }
        public string segment { get; set; }
        public double GS_KAM_CREDIT_DATA { get; set; }
        public string GS_KAM_FLAG { get; set; }
        public double KAM_CREDIT_LIMIT { get; set; }
        public string KAM_FLAG { get; set; }
    }
}
