/*
 * Wraps a single effectToDate string as the whole request body.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPProceedBtnreq
    {
        public string effectToDate { get; set; }
    }
}
