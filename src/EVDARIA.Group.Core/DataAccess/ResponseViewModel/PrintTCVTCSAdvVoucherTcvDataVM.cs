/*
 * Nests a TCVNO/TCSNO row and its ErrorModelcs list envelope, and each row holds both values as
 * strings with nothing enforcing that either is present.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class PrintTCVTCSAdvVoucherTcvDataVM
    {
        public class PrintTCVTCSAdvVoucherTcvData
        {
            public string TCVNO { get; set; }
            public string TCSNO { get; set; }
        }

        public class PrintTCVTCSAdvVoucherTcvDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<PrintTCVTCSAdvVoucherTcvData> printTCVTCSAdvVoucherTcvDatas { get; set; }
        }
    }
}
