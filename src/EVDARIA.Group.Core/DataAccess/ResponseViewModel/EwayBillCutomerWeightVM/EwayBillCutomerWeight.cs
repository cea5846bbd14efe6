/*
 * Holds one row of three strings; CUST_WT stays text, so callers must parse it.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillCutomerWeightVM
{
    public class EwayBillCutomerWeight
    {
        public string BRN { get; set; }
        public string CCD { get; set; }
        public string CUST_WT { get; set; }
    }
}
