/*
 * Returns InOUTData rows through vEHInGetDatas with an ErrorModelcs, and neither has a default
 * value.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.InOUTDataVM
{
    public class InOUTDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<InOUTData> vEHInGetDatas { get; set; }
    }
}
