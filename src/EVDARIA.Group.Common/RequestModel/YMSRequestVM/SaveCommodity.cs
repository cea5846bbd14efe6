/*
 * Request to save a commodity: division and login branch plus the commodity's code and
 * description. All four are strings and stay null if unset.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSRequestVM
{
    public class SaveCommodity
    {
        public string DivisionCode { get; set; }
        public string LoginBranch { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityDesc { get; set; }
    }
}
