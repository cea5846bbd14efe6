/*
 * Holds panNumber, serviceCode and divisionCode strings, each null unless the caller sets it.
 */
namespace EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM
{
    public class DocumentImageRequestImgDataReq
    {
        public string panNumber { get; set; }
        public string serviceCode { get; set; }
        public string divisionCode { get; set; }
    }
}
