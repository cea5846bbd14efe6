/*
 * Holds DivisionCode and AcntrCode as strings, both null until assigned.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class IOFLHVReportFltBranchListRequestVM
    {
        public string DivisionCode { get; set; }
        public string AcntrCode { get; set; }
    }
}
