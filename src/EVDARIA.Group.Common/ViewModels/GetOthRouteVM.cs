/*
 * Response shape for other routes: each OtherRoutes row adds a VIA string to ROUTECD and ROUTENM,
 * and OtherRouteList pairs the rows with an ErrorModelcs. Both stay null until set.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Common.ViewModels
{
    public class GetOthRouteVM
    {
        public class OtherRoutes
        {
            public string ROUTECD { get; set; }
            public string ROUTENM { get; set; }
            public string VIA { get; set; }
        }
        public class OtherRouteList
        {
            public ErrorModelcs Error { get; set; }
            public List<OtherRoutes> getOthRoutes { get; set; }
        }
    }
}
