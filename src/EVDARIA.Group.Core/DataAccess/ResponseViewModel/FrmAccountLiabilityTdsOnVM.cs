/*
 * Holds a single nested row type and a wrapper that returns a list of it beside an ErrorModelcs.
 * The outer class only serves as a container, so both types are named through it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityTdsOnVM
    {
        public class FrmAccountLiabilityTdsOnPData
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityTdsOnList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityTdsOnPData> frmAccountLiabilityTdsOnPDatas { get; set; }
        }
    }
}
