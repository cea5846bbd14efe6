/*
 * Holds three strings; ChallanDate is text, so its format goes unchecked.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class ChallanToTEVChallanDataRequestVM
    {
        public string ChallanBranch { get; set; }
        public string ChallanNo { get; set; }
        public string ChallanDate { get; set; }
    }
}
