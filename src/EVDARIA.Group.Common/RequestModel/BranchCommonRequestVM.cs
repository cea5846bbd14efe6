/*
 * Groups six strings; DivisionCode is text here, and every field stays null until a caller sets
 * it.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BranchCommonRequestVM
    {
        public string DivisionCode { get; set; }
        public string Type { get; set; }
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
        public string CntrCode { get; set; }
        public string BranchCode { get; set; }
    }
}
