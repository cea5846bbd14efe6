/*
 * Response shape for grid rows with BATCHID, REF_NO, CR_AMT and DR_AMT strings. It is the only row
 * type in this group that carries BATCHID, so the rows can be tied to the value from
 * BRSOnlineBatchIdVM.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineSelectEntryGridShowVM
    {
        public class BRSOnlineSelectEntryGridShow
        {
            public string BATCHID { get; set; }
            public string REF_NO { get; set; }
            public string CR_AMT { get; set; }
            public string DR_AMT { get; set; }
        }
        public class BRSOnlineSelectEntryGridShowList
        {
            public ErrorModelcs Error { get; set; }
            public List<BRSOnlineSelectEntryGridShow> bRSOnlineSelectEntryGridShows { get; set; }
        }
    }
}
