/*
 * Pairs an ErrorModelcs with a list of GateInContainerData rows, and both properties start null
 * until assigned.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.YMSResponseVM
{
    public class GateInContainerList
    {
        public ErrorModelcs Error { get; set; }
        public List<GateInContainerData> GateInContainerDatas { get; set; }
    }
}
