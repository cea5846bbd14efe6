/*
 * Pairs a supplier code with a branch, both as strings.
 */
namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPSuppCodereq
    {
        public string suppCode { get; set; }
        public string Branch { get; set; }
    }
}
