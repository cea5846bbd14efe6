/*
 * Pairs an int accounting year, which is 0 unless set, with a voucher type string.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class VoucherDetailsRequestVM
    {
        public int AccountingYear { get; set; }
        public string VoucherType { get; set; }
    }
}
