/*
 * Pairs an ErrorModelcs with Town rows in Towns, which starts null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TownVM
{
    public class TownVMList
    {
        public ErrorModelcs Error { get; set; }
        public List<Town> Towns { get; set; }
    }
}
