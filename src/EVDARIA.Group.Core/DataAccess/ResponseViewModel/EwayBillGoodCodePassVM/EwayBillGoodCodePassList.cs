/*
 * Wraps EwayBillGoodCodePass rows with an ErrorModelcs; the list stays null until something
 * assigns it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillGoodCodePassVM
{
    public class EwayBillGoodCodePassList
    {
        public ErrorModelcs Error { get; set; }
        public List<EwayBillGoodCodePass> ewayBillGoodCodePasses { get; set; }
    }
}
