/*
 * Response shape whose Vehno rows hold one VEHNO string each. VehnoList pairs the rows with an
 * ErrorModelcs.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Common.ViewModels
{
    public class VehnoVM
    {
        public class Vehno
        {
            public string VEHNO { get; set; }
        }
        public class VehnoList
        {
            public ErrorModelcs Error { get; set; }
            public List<Vehno> getVehnos { get; set; }
        }
    }
}
