/*
 * Carries a city and a pinCode, both as strings, so the pinCode keeps any leading zero.
 */
namespace EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM
{
    public class ConsineeMasterLatLongDataReq
    {
        public string city { get; set; }
        public string pinCode { get; set; }
    }
}
