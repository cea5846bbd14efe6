/*
 * Nests a CUSTCD/CUSTNM string row and an envelope holding an ErrorModelcs plus a list of those
 * rows, and the outer class only scopes their names.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class OBLItemMasterGetCustomerVM
    {
        public class OBLItemMasterGetCustomer
        {
            public string CUSTCD { get; set; }
            public string CUSTNM { get; set; }
        }

        public class OBLItemMasterGetCustomerList
        {
            public ErrorModelcs Error { get; set; }
            public List<OBLItemMasterGetCustomer> oBLItemMasterGetCustomers { get; set; }
        }
    }
}
