/*
 * Returns DlyBrnData rows as DlyBrnDataDtl alongside an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DlyBrnVM
{
    public class DlyBrnList
    {
        public ErrorModelcs Error { get; set; }
        public List<DlyBrnData> DlyBrnDataDtl { get; set; }
    }
}
