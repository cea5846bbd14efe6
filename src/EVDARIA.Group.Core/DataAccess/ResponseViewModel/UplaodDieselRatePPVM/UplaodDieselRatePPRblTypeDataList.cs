/*
 * Pairs an ErrorModelcs with a list of UplaodDieselRatePPRblTypeData rows, and both properties
 * start null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPRblTypeDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<UplaodDieselRatePPRblTypeData> uplaodDieselRatePPRblTypes { get; set; }
    }
}
