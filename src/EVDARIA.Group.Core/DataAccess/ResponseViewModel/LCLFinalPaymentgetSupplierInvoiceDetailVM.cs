/*
 * Unlike its neighbours, the wrapper holds a single detail object rather than a list, plus a
 * strResult string beside the ErrorModelcs. The detail keeps three tax amounts and two status
 * values, all as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class LCLFinalPaymentgetSupplierInvoiceDetailVM
    {
        public class LCLFinalPaymentgetSupplierInvoiceDetail
        {
            public string CGST_AMOUNT { get; set; }
            public string SGST_AMOUNT { get; set; }
            public string IGST_AMOUNT { get; set; }
            public string MATCH_STATUS { get; set; }
            public string GST_STATUS { get; set; }
        }
        public class LCLFinalPaymentgetSupplierInvoiceDetailList
        {
            public ErrorModelcs Error { get; set; }
            /// <summary>
            /// A single object, not a list, so a caller reads at most one detail per result and
            /// must check it for null first.
            /// </summary>
            public LCLFinalPaymentgetSupplierInvoiceDetail lCLFinalPaymentgetSupplierInvoiceDetail { get; set; }
            public string strResult { get; set; }
        }
    }
}
