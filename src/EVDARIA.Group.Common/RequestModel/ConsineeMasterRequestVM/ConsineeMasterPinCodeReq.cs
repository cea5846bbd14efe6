/*
 * Groups city, state and branch strings into one object, and any field left unset is null.
 */
namespace EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM
{
    public class ConsineeMasterPinCodeReq
    {
        public string city { get; set; }
        public string state { get; set; }
        public string branch { get; set; }
    }
}
