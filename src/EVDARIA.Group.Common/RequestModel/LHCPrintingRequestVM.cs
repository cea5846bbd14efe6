/*
 * Declares no members of its own and only groups two nested types, reached as
 * LHCPrintingRequestVM.LHCPrintingRequestPrintCheck and
 * LHCPrintingRequestVM.LHCPrintingRequestShowData.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LHCPrintingRequestVM
    {
        public class LHCPrintingRequestPrintCheck
        {
            public string lhcNumber { get; set; }
        }

        public class LHCPrintingRequestShowData
        {
            public string loginBranch { get; set; }
            public string fromDate { get; set; }
            public string toDate { get; set; }
        }
    }
}
