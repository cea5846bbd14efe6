/*
 * The item type of CheckSaveDataRequest.checkSaveDataLists, typed more strictly than the
 * string-only holders: D_CNSDT is a DateTime, and every value from D_ACTWT through D_ITMCD is an
 * int, so none of them can hold a fraction. An unset D_CNSDT reads DateTime.MinValue, not null.
 */
using System;

namespace EVDARIA.Group.Common.RequestModel
{
    public class CheckSaveDataList
    {
        public string D_CNSBRN { get; set; }
        public string D_CNSNO { get; set; }
        public DateTime D_CNSDT { get; set; }
        public string D_CNSTOBRN { get; set; }
        public int D_ACTWT { get; set; }
        public int D_BALACTWT { get; set; }
        public int D_CHRGWT { get; set; }
        public int D_BALCHRGWT { get; set; }
        public int D_CNSPKG { get; set; }
        public int D_DESPPKG { get; set; }
        public int D_PARTPKG { get; set; }
        public int D_ITMCD { get; set; }
        public string D_DDFLAG { get; set; }
        public string D_DCFLAG { get; set; }
    }
}
