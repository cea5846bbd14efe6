/*
 * Nests a row of three strings and a wrapper that pairs an ErrorModelcs with a list of those rows.
 * The outer class only groups them, so callers name the types through it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityLcp1DataListVM
    {
        public class FrmAccountLiabilityLcp1Data
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityLcp1DataList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityLcp1Data> frmAccountLiabilityLcp1Datas { get; set; }
        }
    }
}
