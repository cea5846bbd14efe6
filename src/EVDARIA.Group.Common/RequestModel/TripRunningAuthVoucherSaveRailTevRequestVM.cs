/*
 * Extends TripRunningAuthVoucherTevRequest with two lists of TripRunningAuthVoucherTevChallan rows
 * and a numeric TPROUT. TPROUT is declared as a double here, so it is 0 unless set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherSaveRailTevRequestVM : TripRunningAuthVoucherTevRequest
    {
        public List<TripRunningAuthVoucherTevChallan> saveRailTevReqs { get; set; }
        public List<TripRunningAuthVoucherTevChallan> TripRunningAuthVoucherSaveRailTevReqLists { get; set; }
        public double TPROUT { get; set; }
    }
}
