/*
 * Exposes GETHANDEXP rows through GETHANDEXPDTLS beside an ErrorModelcs, and both are null by
 * default.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetHandexpVM
{
    public class GETHANDEXPList
    {
        public ErrorModelcs Error { get; set; }
        public List<GETHANDEXP> GETHANDEXPDTLS { get; set; }
    }
}
