/*
 * Pairs an ErrorModelcs with UplaodDieselRatePPBrnData rows in uplaodDieselRatePPBrns, null until
 * assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPBrnDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<UplaodDieselRatePPBrnData> uplaodDieselRatePPBrns { get; set; }
    }
}
