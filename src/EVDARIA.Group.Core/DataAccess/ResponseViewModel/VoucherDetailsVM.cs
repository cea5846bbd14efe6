/*
 * Nests an AuthenticatedVoucherDetails row of VTYP, VNO and VDT strings, and a list class pairing
 * such rows with an ErrorModelcs, inside VoucherDetailsVM, which holds nothing itself.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class VoucherDetailsVM
    {
        public class AuthenticatedVoucherDetails
        {
            public string VTYP { get; set; }
            public string VNO { get; set; }
            public string VDT { get; set; }
        }
        public class AuthenticatedVoucherDetailsList
        {
            public ErrorModelcs Error { get; set; }
            public List<AuthenticatedVoucherDetails> authenticatedVoucherDetails { get; set; }
        }
    }
}
