/*
 * Groups five strings with an int, DivisionCode, which reads 0 when unset, unlike the string
 * division codes in other holders.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class CommonCMBranchGetBranchListRequestVM
    {
        public int DivisionCode { get; set; }
        public string Type { get; set; }
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
        public string ControllingCode { get; set; }
        public string BranchCode { get; set; }
    }
}
