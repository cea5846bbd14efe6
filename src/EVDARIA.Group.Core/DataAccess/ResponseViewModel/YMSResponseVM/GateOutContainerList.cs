/*
 * Pairs an ErrorModelcs with a list of GateOutContainerData rows, and both properties start null
 * until assigned.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.YMSResponseVM
{
    public class GateOutContainerList
    {
        public ErrorModelcs Error { get; set; }
        public List<GateOutContainerData> GateOutContainerDatas { get; set; }
    }
}
