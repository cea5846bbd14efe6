/*
 * Response shape for locations: each Location row is a LOCCD/LOCNM pair, and LocList pairs the
 * rows with an ErrorModelcs. Both stay null until set.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Common.ViewModels
{
    public class GetLocationVM
    {
        public class Location
        {
            public string LOCCD { get; set; }
            public string LOCNM { get; set; }
        }
        public class LocList
        {
            public ErrorModelcs Error { get; set; }
            public List<Location> getLocation { get; set; }
        }
    }
}
