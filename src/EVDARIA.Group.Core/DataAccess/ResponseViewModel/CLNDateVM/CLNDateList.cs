/*
 * Wraps ErrorModelcs with CLNDate rows. The list is null when unassigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CLNDateVM
{
    public class CLNDateList
    {
        public ErrorModelcs Error { get; set; }
        public List<CLNDate> cLNDateVMs { get; set; }
    }
}
