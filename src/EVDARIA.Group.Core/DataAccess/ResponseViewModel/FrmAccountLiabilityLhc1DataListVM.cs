/*
 * Supplies a nested row type with BRNCD, DOCNO and DOCDT strings and a nested wrapper holding an
 * ErrorModelcs and a list of rows. The list has no initializer and is null until set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityLhc1DataListVM
    {
        public class FrmAccountLiabilityLhc1Data
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityLhc1DataList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityLhc1Data> frmAccountLiabilityLhc1Datas { get; set; }
        }
    }
}
