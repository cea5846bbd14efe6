/*
 * Pairs an ErrorModelcs with a list of UplaodDieselRatePPGridBindData rows. Neither property has
 * an initializer, so both start null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPGridBindDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<UplaodDieselRatePPGridBindData> uplaodDieselRatePPGridBinds { get; set; }
    }
}
