/*
 * Groups a three-string row and its list wrapper inside an outer class with no members of its own.
 * The wrapper's ErrorModelcs and row list are both null until something assigns them.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityLhp1DataListVM
    {
        public class FrmAccountLiabilityLhp1Data
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityLhp1DataList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityLhp1Data> frmAccountLiabilityLhp1Datas { get; set; }
        }
    }
}
