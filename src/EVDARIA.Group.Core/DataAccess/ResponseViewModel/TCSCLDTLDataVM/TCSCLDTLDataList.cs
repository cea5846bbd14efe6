/*
 * Pairs an ErrorModelcs with TCSCLDTLData rows; the list stays null unless a caller assigns it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDataVM
{
    public class TCSCLDTLDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<TCSCLDTLData> tCSCLDTLDatas { get; set; }
    }
}
