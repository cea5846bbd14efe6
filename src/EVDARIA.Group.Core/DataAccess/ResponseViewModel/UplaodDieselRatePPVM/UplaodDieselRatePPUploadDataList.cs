/*
 * Returns a single P_REFID string beside an ErrorModelcs, rather than a list of rows.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPUploadDataList
    {
        public ErrorModelcs Error { get; set; }
        public string P_REFID { get; set; }
    }
}
