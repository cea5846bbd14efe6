/*
 * Pairs a string, cntrCd, with two doubles, cbsNo and acYear, that default to 0.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BillRegisterPrintingRequestVM
    {
        public string cntrCd { get; set; }
        public double cbsNo { get; set; }
        public double acYear { get; set; }
    }
}
