/*
 * Response shape for routes: each Routes row is a ROUTECD/ROUTENM pair, and RouteList pairs the
 * rows with an ErrorModelcs. Both stay null until set.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Common.ViewModels
{
    public class GetRouteVM
    {
        public class Routes
        {
            public string ROUTECD { get; set; }
            public string ROUTENM { get; set; }
        }
        public class RouteList
        {
            public ErrorModelcs Error { get; set; }
            public List<Routes> getRoutes { get; set; }
        }
    }
}
