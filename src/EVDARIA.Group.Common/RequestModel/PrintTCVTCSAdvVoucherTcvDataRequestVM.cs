/*
 * Identifies one record by the BranchCode, TcsNo and TcsDate strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class PrintTCVTCSAdvVoucherTcvDataRequestVM
    {
        public string BranchCode { get; set; }
        public string TcsNo { get; set; }
        public string TcsDate { get; set; }
    }
}
