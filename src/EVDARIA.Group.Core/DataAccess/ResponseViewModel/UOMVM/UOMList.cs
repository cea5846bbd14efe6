/*
 * Pairs an ErrorModelcs with UOM_ rows in uOM_s, null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UOMVM
{
    public class UOMList
    {
        public ErrorModelcs Error { get; set; }
        public List<UOM_> uOM_s { get; set; }
    }
}
