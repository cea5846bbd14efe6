/*
 * Provides a nested row of three strings and a nested wrapper pairing an ErrorModelcs with a list
 * of those rows. DOCDT is text, so any date logic needs parsing by the caller.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityTcsDataListVM
    {
        public class FrmAccountLiabilityTcsData
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityTcsDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityTcsData> frmAccountLiabilityTcsDatas { get; set; }
        }
    }
}
