/*
 * Nests four request shapes in an otherwise empty class: BranchCd with fromDt and toDt, docNo
 * alone, and two that each carry only refId. The dates are plain strings with no checked format.
 */
namespace EVDARIA.SCS.Common.RequestModel
{
    public class TripExpenseVoucherPrintRequestVM
    {
        public class TripExpenseVoucherPrintFleetreq
        {
            public string BranchCd { get; set; }
            public string fromDt { get; set; }
            public string toDt { get; set; }
        }

        public class TripExpenseVoucherPrintGPSreq
        {
            public string docNo { get; set; }
        }

        public class TripExpenseVoucherPrintExcelreq
        {
            public string refId { get; set; }
        }

        public class TripExpenseVoucherPrintUpdatereq
        {
            public string refId { get; set; }
        }
    }
}
