/*
 * Describes a request made of header fields for fleet, reference, branches, city and voucher date,
 * plus rows of challan data held in a nested class. The header fields are all strings, so
 * voucherDt arrives as text and no date is checked here.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherLoadAdvTempRequestVM
    {
        public string fleetNo { get; set; }
        public string tempRefId { get; set; }
        public string branchCode { get; set; }
        public string dlyBranch { get; set; }
        public string fleetBranch { get; set; }
        public string city { get; set; }
        public string voucherDt { get; set; }
        public List<TripRunningAuthVoucherLoadAdvTempReqList> voucherLoadAdvTempReqLists { get; set; }
        /// <summary>
        /// Both list properties use the same row type but are separate; filling one leaves the
        /// other null.
        /// </summary>
        public List<TripRunningAuthVoucherLoadAdvTempReqList> TripRunningAuthVoucherLoadAdvTempReqLists { get; set; }
        public class TripRunningAuthVoucherLoadAdvTempReqList
        {
            public string SDLDT { get; set; }
            public string CLNDT { get; set; }
            public string CLNNO { get; set; }
            public string FRMBRN { get; set; }
            public string TOBRN { get; set; }
            /// <summary>
            /// ACTWGT is the only numeric field of a row and is 0 unless set.
            /// </summary>
            public double ACTWGT { get; set; }
        }
    }
}
