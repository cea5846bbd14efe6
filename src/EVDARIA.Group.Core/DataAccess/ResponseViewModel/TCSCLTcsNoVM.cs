/*
 * Nests a list type and its row type inside the partial class TCSCLTcsNoVM, so callers name them
 * as TCSCLTcsNoVM.TCSCLTcsNoList and TCSCLTcsNoVM.TCSCLTcsNo.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public partial class TCSCLTcsNoVM
    {
        public class TCSCLTcsNoList
        {
            public ErrorModelcs Error { get; set; }
            public List<TCSCLTcsNo> tCSCLTcsNos { get; set; }
        }

        public class TCSCLTcsNo
        {
            public string TCSNO { get; set; }
            public string TCSDT { get; set; }
        }
    }
}
