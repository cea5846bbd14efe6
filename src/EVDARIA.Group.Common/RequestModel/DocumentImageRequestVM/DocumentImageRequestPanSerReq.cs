/*
 * Pairs a panNumber string with a divisionCode string, both null by default.
 */
namespace EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM
{
    public class DocumentImageRequestPanSerReq
    {
        public string panNumber { get; set; }
        public string divisionCode { get; set; }
    }
}
