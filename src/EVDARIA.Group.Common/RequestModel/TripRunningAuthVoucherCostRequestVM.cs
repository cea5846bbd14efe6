/*
 * Carries trip details as strings, a maxKM limit as a double, and two lists of the same nested row
 * type of CLNNO, CLNBRN and CLNDT strings.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherCostRequestVM
    {
        public string fleetNo { get; set; }
        public string vehNo { get; set; }
        public string model { get; set; }
        public string fromCity { get; set; }
        public string toCity { get; set; }
        public double maxKM { get; set; }
        public List<TripRunningAuthVoucherCostReqList> voucherCostReqLists { get; set; }
        /// <summary>
        /// Has the same element type as voucherCostReqLists; the two lists are independent and
        /// either may be null.
        /// </summary>
        public List<TripRunningAuthVoucherCostReqList> TripRunningAuthVoucherCostReqLists { get; set; }
        public class TripRunningAuthVoucherCostReqList
        {
            public string CLNNO { get; set; }
            public string CLNBRN { get; set; }
            public string CLNDT { get; set; }
        }
    }
}
