/*
 * Wraps ErrorModelcs with CLNNO_ rows. The list is null when unassigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CLNNOVM
{
    public class CLNList
    {
        public ErrorModelcs Error { get; set; }
        public List<CLNNO_> cLNNOs { get; set; }
    }
}
