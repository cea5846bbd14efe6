/*
 * Pairs an acCode string with a branchCode string, and both default to null.
 */
namespace EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM
{
    public class DocumentImageRequestCBSnoReq
    {
        public string acCode { get; set; }
        public string branchCode { get; set; }
    }
}
