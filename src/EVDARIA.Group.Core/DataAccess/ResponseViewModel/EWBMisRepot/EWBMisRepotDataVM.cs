/*
 * Nests two result shapes: a list of GSTIN rows and a list of rows with EWBNO, EWBDT, GSTIN and
 * BRNCD, each wrapped with an ErrorModelcs slot.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EWBMisRepot
{
    public class EWBMisRepotDataVM
    {
        public class EWBMisRepotGSTINData
        {
            public string GSTIN { get; set; }
        }

        public class EWBMisRepotGSTINDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<EWBMisRepotGSTINData> eWBMisRepotGSTINDatas { get; set; }
        }

        /// <summary>
        /// Shares the GSTIN field name and string type with the lookup rows above.
        /// </summary>
        public class EWBMisRepotShowData
        {
            public string EWBNO { get; set; }
            public string EWBDT { get; set; }
            public string GSTIN { get; set; }
            public string BRNCD { get; set; }
        }

        public class EWBMisRepotShowDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<EWBMisRepotShowData> eWBMisRepotShowDatas { get; set; }
        }
    }
}
