/*
 * Pairs a fleet number with a list of rows, each giving a city, challan number, from and to branch
 * and challan date as strings; the list is null unless set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class TripRunningAuthVoucherShowBtnRequestVM
    {
        public string fleetNo { get; set; }
        public List<TripRunningAuthVoucherShowBtnReqList> voucherShowBtnReqLists { get; set; }
        public class TripRunningAuthVoucherShowBtnReqList
        {
            public string V_CITY { get; set; }
            public string V_CLNNO { get; set; }
            public string V_FRMBRN { get; set; }
            public string V_CLNDT { get; set; }
            public string V_TOBRN { get; set; }
        }
    }
}
