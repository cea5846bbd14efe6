/*
 * Request to save a product under a division, login branch and yard, given its category, type and
 * description as strings.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSRequestVM
{
    public class SaveProduct
    {
        public string DivisionCode { get; set; }
        public string LoginBranch { get; set; }
        public string YardCode { get; set; }
        public string ProductCategory { get; set; }
        public string ProductType { get; set; }
        public string ProductDesc { get; set; }
    }
}
