/*
 * Despite the List suffix, this holds one row: four strings and a double V_WAY_SEQ_NO that
 * defaults to 0.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDRouteGetSeqVM
{
    public class TripRunningAuthVoucherDRouteGetSeqDataList
    {
        public string V_CITY { get; set; }
        public string V_PINCODE { get; set; }
        public string V_LATITUDE { get; set; }
        public string V_LONGITUDE { get; set; }
        public double V_WAY_SEQ_NO { get; set; }
    }
}
