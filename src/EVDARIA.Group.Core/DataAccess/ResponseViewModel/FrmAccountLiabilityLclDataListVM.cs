/*
 * Defines one BRNCD, DOCNO and DOCDT row and a wrapper returning a list of them with an
 * ErrorModelcs. Both are nested in an otherwise empty outer class, and DOCDT stays an unparsed
 * string.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityLclDataListVM
    {
        public class FrmAccountLiabilityLclData
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityLclDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityLclData> frmAccountLiabilityLclDatas { get; set; }
        }
    }
}
