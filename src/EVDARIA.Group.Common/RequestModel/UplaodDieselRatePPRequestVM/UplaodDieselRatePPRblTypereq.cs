/*
 * Wraps one brnCode string as the whole request body.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPRblTypereq
    {
        public string brnCode { get; set; }
    }
}
