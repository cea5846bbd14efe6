/*
 * Shapes one result with an error and three independent row lists, BRNCD/BRNNM, CUSTCD/CUSTNM and
 * PKPNO/PKPDT. The third row type has no Dtl suffix, and nothing links rows across the lists by
 * position. Every property is a string or a list, so any unset value is null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingPrintPickupVM
{
    public class PickUpSheetPrintingPrintPickupDtl1
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class PickUpSheetPrintingPrintPickupDtl2
    {
        public string CUSTCD { get; set; }
        public string CUSTNM { get; set; }
    }

    public class PickUpSheetPrintingPrintPickup
    {
        public string PKPNO { get; set; }
        public string PKPDT { get; set; }
    }

    public class PickUpSheetPrintingPrintPickupList
    {
        public ErrorModelcs Error { get; set; }
        public List<PickUpSheetPrintingPrintPickupDtl1> pickUpSheetPrintingPrintPickupDtl1s { get; set; }
        public List<PickUpSheetPrintingPrintPickupDtl2> pickUpSheetPrintingPrintPickupDtl2s { get; set; }
        public List<PickUpSheetPrintingPrintPickup> pickUpSheetPrintingPrintPickups { get; set; }
    }
}
