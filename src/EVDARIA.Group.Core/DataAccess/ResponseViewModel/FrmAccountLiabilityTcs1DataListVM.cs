/*
 * Nests a row type of BRNCD, DOCNO and DOCDT strings alongside a wrapper carrying an ErrorModelcs
 * and a list of those rows. Callers reach both types through the member-less outer class.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityTcs1DataListVM
    {
        public class FrmAccountLiabilityTcs1Data
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityTcs1DataList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityTcs1Data> frmAccountLiabilityTcs1Datas { get; set; }
        }
    }
}
