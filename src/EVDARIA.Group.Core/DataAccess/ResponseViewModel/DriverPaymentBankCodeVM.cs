/*
 * Bank lookup rows of BNKCD and BNKNM, returned in a list together with an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentBankCodeVM
{
    public class DriverPaymentBankCode
    {
        public string BNKCD { get; set; }
        public string BNKNM { get; set; }
    }

    public class DriverPaymentBankCodeList
    {
        public ErrorModelcs Error { get; set; }
        public List<DriverPaymentBankCode> driverPaymentBankCodes { get; set; }
    }
}
