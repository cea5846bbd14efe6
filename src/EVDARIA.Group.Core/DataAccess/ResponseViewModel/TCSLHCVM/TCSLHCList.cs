/*
 * Pairs an ErrorModelcs with TCSLHC rows; the list is null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSLHCVM
{
    public class TCSLHCList
    {
        public ErrorModelcs Error { get; set; }
        public List<TCSLHC> tCSLHCs { get; set; }
    }
}
