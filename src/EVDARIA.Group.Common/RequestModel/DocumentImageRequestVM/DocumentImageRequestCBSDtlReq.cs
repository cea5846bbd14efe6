/*
 * Holds acyear, acCode, cbsNo and entryNo, all as strings even where the values look numeric.
 */
namespace EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM
{
    public class DocumentImageRequestCBSDtlReq
    {
        public string acyear { get; set; }
        public string acCode { get; set; }
        public string cbsNo { get; set; }
        public string entryNo { get; set; }
    }
}
