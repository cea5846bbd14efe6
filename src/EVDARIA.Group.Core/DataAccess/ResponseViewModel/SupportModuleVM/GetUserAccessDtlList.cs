/*
 * Pairs an ErrorModelcs with GetUserAccessDtlData rows; the list stays null unless assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.SupportModuleVM
{
    public class GetUserAccessDtlList
    {
        public ErrorModelcs Error { get; set; }
        public List<GetUserAccessDtlData> GetUserAccessDtlDatas { get; set; }
    }
}
