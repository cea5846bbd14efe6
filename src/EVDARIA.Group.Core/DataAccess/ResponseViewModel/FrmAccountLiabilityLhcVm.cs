/*
 * Defines two nested row types with the same BRNCD, DOCNO and DOCDT string fields, and a wrapper
 * that holds an ErrorModelcs and one list of each. Because the shapes match, a row cannot be told
 * apart by its fields, only by which list holds it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityLhcVm
    {
        public class FrmAccountLiabilityLhcPData
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityLhcRData
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityLhcList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityLhcPData> frmAccountLiabilityLhcPDatas { get; set; }
            /// <summary>
            /// This list is a separate property from the one above, so it can be null or differ in
            /// count while the other holds data.
            /// </summary>
            public List<FrmAccountLiabilityLhcRData> frmAccountLiabilityLhcRDatas { get; set; }
        }
    }
}
