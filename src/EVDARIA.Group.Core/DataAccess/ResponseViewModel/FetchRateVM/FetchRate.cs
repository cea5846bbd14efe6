/*
 * Holds nine rate and amount values for one row, all as strings, so any total over them must parse
 * each value first.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM
{
    public class FetchRate
    {
        public string FRT_RATE { get; set; }
        public string MISC_AMT { get; set; }
        public string SUR_RATE { get; set; }
        public string TOLL_AMT { get; set; }
        public string STAT_AMT { get; set; }
        public string LOCAL_GOD_AMT { get; set; }
        public string DOORDLY_AMT { get; set; }
        public string LOCAL_COLL_AMT { get; set; }
        public string COV_CHARGE { get; set; }
    }
}
