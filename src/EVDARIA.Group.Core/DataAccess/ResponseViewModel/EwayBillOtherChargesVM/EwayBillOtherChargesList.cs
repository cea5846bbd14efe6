/*
 * Pairs an ErrorModelcs with two separate lists, EwayBillOtherChargesRate and
 * EwayBillOtherChargesDlyRate rows, each null unless set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillOtherChargesVM
{
    public class EwayBillOtherChargesList
    {
        public ErrorModelcs Error { get; set; }
        public List<EwayBillOtherChargesRate> billOtherChargesRates { get; set; }
        public List<EwayBillOtherChargesDlyRate> billOtherChargesDlyRates { get; set; }
    }
}
