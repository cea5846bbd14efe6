/*
 * Response shape for one lookup that returns four lists at once. The P, R, S and T rows hold
 * CLNNO/CLNDT, CNSNO/CNSDT, MNF_NO/MNF_DT and ITEMNO/INVNO string pairs.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class ChallanUnloadDataVM
    {
        public class ChallanMiniNoPData
        {
            public string CLNNO { get; set; }
            public string CLNDT { get; set; }
        }

        public class ChallanMiniNoRData
        {
            public string CNSNO { get; set; }
            public string CNSDT { get; set; }
        }

        public class ChallanMiniNoSData
        {
            public string MNF_NO { get; set; }
            public string MNF_DT { get; set; }
        }

        public class ChallanMiniNoTData
        {
            public string ITEMNO { get; set; }
            public string INVNO { get; set; }
        }

        /// <summary>
        /// The four lists are independent properties, so any one may be null while the others hold
        /// rows.
        /// </summary>
        public class ChallanMiniNoDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<ChallanMiniNoPData> challanMiniNoPDatas { get; set; }
            public List<ChallanMiniNoRData> challanMiniNoRDatas { get; set; }
            public List<ChallanMiniNoSData> challanMiniNoSDatas { get; set; }
            public List<ChallanMiniNoTData> challanMiniNoTDatas { get; set; }
        }
    }
}
