/*
 * Rows pairing BNKCD with BANKACNO, both strings, returned as a list beside an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentPayModeVM
{
    public class DriverPaymentPayMode
    {
        public string BNKCD { get; set; }
        public string BANKACNO { get; set; }
    }

    public class DriverPaymentPayModeList
    {
        public ErrorModelcs Error { get; set; }
        public List<DriverPaymentPayMode> driverPaymentPayModes { get; set; }
    }
}
