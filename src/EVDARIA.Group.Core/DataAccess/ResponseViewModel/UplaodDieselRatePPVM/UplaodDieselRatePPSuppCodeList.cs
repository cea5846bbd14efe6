/*
 * Pairs an ErrorModelcs with a list of UplaodDieselRatePPSuppCode rows, and both properties start
 * null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM
{
    public class UplaodDieselRatePPSuppCodeList
    {
        public ErrorModelcs Error { get; set; }
        public List<UplaodDieselRatePPSuppCode> uplaodDieselRatePPSupps { get; set; }
    }
}
