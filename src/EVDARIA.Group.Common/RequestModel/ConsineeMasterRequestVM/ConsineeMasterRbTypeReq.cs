/*
 * Holds an rType string and a branch string, both null until they are assigned.
 */
namespace EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM
{
    public class ConsineeMasterRbTypeReq
    {
        public string rType { get; set; }
        public string branch { get; set; }
    }
}
