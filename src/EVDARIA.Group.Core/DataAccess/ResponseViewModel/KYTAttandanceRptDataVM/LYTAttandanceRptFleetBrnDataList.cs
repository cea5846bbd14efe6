/*
 * Returns LYTAttandanceRptFleetBrnData rows alongside an ErrorModelcs, and both stay null until
 * something assigns them.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KYTAttandanceRptDataVM
{
    public class LYTAttandanceRptFleetBrnDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<LYTAttandanceRptFleetBrnData> lYTAttandanceRptFleetBrnDatas { get; set; }
    }
}
