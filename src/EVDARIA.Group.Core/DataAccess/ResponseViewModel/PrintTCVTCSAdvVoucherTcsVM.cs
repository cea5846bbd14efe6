/*
 * Nests a TCSNO/TCSDT row and its ErrorModelcs envelope, whose list property
 * printTCVTCSAdvVoucherTcs differs from the row type's name only in the case of its first letter
 * and is null until set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class PrintTCVTCSAdvVoucherTcsVM
    {
        public class PrintTCVTCSAdvVoucherTcs
        {
            public string TCSNO { get; set; }
            public string TCSDT { get; set; }
        }

        public class PrintTCVTCSAdvVoucherTcsList
        {
            public ErrorModelcs Error { get; set; }
            public List<PrintTCVTCSAdvVoucherTcs> printTCVTCSAdvVoucherTcs { get; set; }
        }
    }
}
