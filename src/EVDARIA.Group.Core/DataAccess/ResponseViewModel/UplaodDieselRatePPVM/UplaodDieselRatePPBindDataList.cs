/*
 * Pairs an ErrorModelcs with UplaodDieselRatePPBindData rows in uplaodDieselRatePPBinds, which
 * stays null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPBindDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<UplaodDieselRatePPBindData> uplaodDieselRatePPBinds { get; set; }
    }
}
