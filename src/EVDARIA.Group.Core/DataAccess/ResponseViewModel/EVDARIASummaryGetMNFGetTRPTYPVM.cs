/*
 * Nests a TRPTYP and TRPNM row, named with a List suffix though it is one row, and a data wrapper
 * that returns those rows with an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class EVDARIASummaryGetMNFGetTRPTYPVM
    {
        public class EVDARIASummaryGetMNFGetTRPTYPList
        {
            public string TRPTYP { get; set; }
            public string TRPNM { get; set; }
        }
        public class EVDARIASummaryGetMNFGetTRPTYPdata
        {
            public ErrorModelcs Error { get; set; }
            public List<EVDARIASummaryGetMNFGetTRPTYPList> evdaRiaSummaryGetMNFGetTRPTYPs { get; set; }
        }
    }
}
