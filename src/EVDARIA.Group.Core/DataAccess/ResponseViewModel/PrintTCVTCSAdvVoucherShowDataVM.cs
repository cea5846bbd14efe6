/*
 * Nests a TCSNO/TCSDT/BRNCD string row and an envelope holding an ErrorModelcs plus a list of
 * those rows inside an outer class with no members that only scopes the names.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class PrintTCVTCSAdvVoucherShowDataVM
    {
        public class PrintTCVTCSAdvVoucherShowData
        {
            public string TCSNO { get; set; }
            public string TCSDT { get; set; }
            public string BRNCD { get; set; }
        }

        public class PrintTCVTCSAdvVoucherShowDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<PrintTCVTCSAdvVoucherShowData> printTCVTCSAdvVoucherShowDatas { get; set; }
        }
    }
}
