/*
 * Adds FltBranch to DivisionCode and AcntrCode, and all three are unchecked strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class IOFLHVReportFltNoListRequestVM
    {
        public string FltBranch { get; set; }
        public string DivisionCode { get; set; }
        public string AcntrCode { get; set; }
    }
}
