/*
 * Pairs an ErrorModelcs with a list of UplaodDieselRatePPacntrData rows, and both properties start
 * null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPacntrDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<UplaodDieselRatePPacntrData> uplaodDieselRatePPacntrs { get; set; }
    }
}
