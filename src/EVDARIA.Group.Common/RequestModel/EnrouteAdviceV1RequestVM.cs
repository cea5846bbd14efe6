/*
 * Nests five request shapes in an outer class that has no members of its own: EnroutAdviceFleet
 * keys on V_TCSNO, V_TCSDT and V_TCSBRN, the load and vehicle inputs carry LGNBRN, and
 * EnroutAdviceFetch and EnroutAdviceSave carry R_TYP.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EnrouteAdviceV1RequestVM
    {
        public class EnroutAdviceFleet
        {
            public string V_TCSNO { get; set; }
            public string V_TCSDT { get; set; }
            public string V_TCSBRN { get; set; }
        }

        public class EnroutAdviceLoad
        {
            public string LGNBRN { get; set; }
        }

        public class EnroutAdviceVehciles
        {
            public string LGNBRN { get; set; }
            public string V_VEHNO { get; set; }
        }

        /// <summary>
        /// R_TYP here has the same name and string type as R_TYP on EnroutAdviceSave.
        /// </summary>
        public class EnroutAdviceFetch
        {
            public string R_TYP { get; set; }
            public string V_ACNTR { get; set; }
            public string LGNBRN { get; set; }
        }

        /// <summary>
        /// Repeats the V_TCSNO, V_TCSDT and V_TCSBRN trio of EnroutAdviceFleet with the same string
        /// types, and adds V_ACYR as an int and V_CASH as a double, both 0 when unset.
        /// </summary>
        public class EnroutAdviceSave
        {
            public string V_CMBBRN { get; set; }
            public string V_BRN { get; set; }
            public int V_ACYR { get; set; }
            public string V_FLTNO { get; set; }
            public string R_TYP { get; set; }
            public string V_TCSNO { get; set; }
            public string V_TCSDT { get; set; }
            public string V_TCSBRN { get; set; }
            public string V_ADVDT { get; set; }
            public double V_CASH { get; set; }
            public string V_RMKS { get; set; }
            public string V_REGN { get; set; }
            public string V_CNTR { get; set; }
            public string V_ACCD { get; set; }
            public string V_CMBTCS { get; set; }
            public string LGNUSR { get; set; }
            public string LGNBRN { get; set; }
        }
    }
}
