/*
 * Nests branch, customer and zone code/name rows and a wrapper that returns one list of each, an
 * ErrorModelcs and a DOCBRN string, all inside an outer class with no members of its own. The
 * three lists are independent properties, so their counts need not match and any of them can stay
 * null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class MilkRunCustomerItemDataBoundVM
    {
        public class MilkRunCustomerItemDataBoundBrn
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        public class MilkRunCustomerItemDataBoundCust
        {
            public string CUSTCD { get; set; }
            public string CUSTNM { get; set; }
        }
        public class MilkRunCustomerItemDataBoundZone
        {
            public string ZONECD { get; set; }
            public string ZONENM { get; set; }
        }
        public class MilkRunCustomerItemDataBoundList
        {
            public ErrorModelcs Error { get; set; }
            public List<MilkRunCustomerItemDataBoundBrn> itemDataBoundBrns { get; set; }
            public List<MilkRunCustomerItemDataBoundCust> itemDataBoundCusts { get; set; }
            public List<MilkRunCustomerItemDataBoundZone> itemDataBoundZones { get; set; }
            /// <summary>
            /// DOCBRN sits on the wrapper, not on any row, so it holds one value for the whole
            /// result rather than one per row.
            /// </summary>
            public string DOCBRN { get; set; }
        }
    }
}
