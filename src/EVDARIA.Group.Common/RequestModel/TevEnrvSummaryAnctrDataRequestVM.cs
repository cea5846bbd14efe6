/*
 * Request body pairing RegionCode with AcntrCode, both strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TevEnrvSummaryAnctrDataRequestVM
    {
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
    }
}
