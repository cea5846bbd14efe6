/*
 * Holds two GSTIN strings, an invoice number and date, and TotalGSTAmount, which is a string
 * rather than a number.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class LCLFinalPaymentgetSupplierInvoiceDetailRequestVM
    {
        public string BranchGSTIN { get; set; }
        public string SupplierGSTIN { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceDate { get; set; }
        public string TotalGSTAmount { get; set; }
    }
}
