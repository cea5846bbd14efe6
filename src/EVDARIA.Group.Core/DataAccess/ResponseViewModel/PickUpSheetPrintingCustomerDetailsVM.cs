/*
 * Declares a CUSTCD/CUSTNM row and an envelope holding an ErrorModelcs and a list of those rows,
 * and the list property's name repeats the row type's name.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingCustomerDetailsVM
{
    public class PickUpSheetPrintingCustomerDetails
    {
        public string CUSTCD { get; set; }
        public string CUSTNM { get; set; }
    }

    public class PickUpSheetPrintingCustomerDetailsList
    {
        public ErrorModelcs Error { get; set; }
        public List<PickUpSheetPrintingCustomerDetails> pickUpSheetPrintingCustomerDetails { get; set; }
    }
}
