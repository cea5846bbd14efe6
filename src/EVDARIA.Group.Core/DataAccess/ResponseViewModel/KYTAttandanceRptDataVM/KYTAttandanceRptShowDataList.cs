/*
 * Wraps KYTAttandanceRptShowData rows with an ErrorModelcs; the list has no initializer and starts
 * null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.KYTAttandanceRptDataVM
{
    public class KYTAttandanceRptShowDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<KYTAttandanceRptShowData> kYTAttandanceRptShowDatas { get; set; }
    }
}
