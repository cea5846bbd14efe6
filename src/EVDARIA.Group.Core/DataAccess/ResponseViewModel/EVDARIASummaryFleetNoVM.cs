/*
 * Despite its name, FleetNumberList is a single row of FLTNO and FLTBRN; FleetDetailrList is the
 * wrapper that holds those rows and an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class EVDARIASummaryFleetNoVM
    {
        public class FleetNumberList
        {
            public string FLTNO { get; set; }
            public string FLTBRN { get; set; }
        }
        public class FleetDetailrList
        {
            public ErrorModelcs Error { get; set; }
            public List<FleetNumberList> fleetDetails { get; set; }
        }
    }
}
