/*
 * Wraps TCSCLDTLClnData rows only, with no Error property, unlike the sibling list types.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLClnDataVM
{
    public class TCSCLDTLClnDataList
    {
        public List<TCSCLDTLClnData> tCSCLDTLClnDatas { get; set; }
    }
}
