/*
 * Nests a three-string row type and its result wrapper inside an outer class with no members of
 * its own. The wrapper carries an ErrorModelcs and a list of those rows, which stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class FrmAccountLiabilityLcl1DataListVM
    {
        public class FrmAccountLiabilityLcl1Data
        {
            public string BRNCD { get; set; }
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class FrmAccountLiabilityLcl1DataList
        {
            public ErrorModelcs Error { get; set; }
            public List<FrmAccountLiabilityLcl1Data> frmAccountLiabilityLcl1Datas { get; set; }
        }
    }
}
