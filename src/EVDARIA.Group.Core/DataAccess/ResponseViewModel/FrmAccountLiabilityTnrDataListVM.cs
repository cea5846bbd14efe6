/*
 * Nests a BRNCD, DOCNO and DOCDT row and its wrapper, which pairs an ErrorModelcs with a list of
 * rows. The list property has no initializer, so it is null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityTnrDataListVM
    {
        public class FrmAccountLiabilityTnrData
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityTnrDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityTnrData> frmAccountLiabilityTnrDatas { get; set; }
        }
    }
}
