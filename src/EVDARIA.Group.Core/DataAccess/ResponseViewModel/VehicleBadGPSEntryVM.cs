/*
 * Gathers seven row types and six list classes, all nested in VehicleBadGPSEntryVM. Each row type
 * holds two strings. Each list class pairs an ErrorModelcs with rows, and all but
 * VehicleBadGPSEntryGridViewList hold a single list. The outer class has no members of its own, so
 * other code names these types through it, as in VehicleBadGPSEntryVM.VehicleBadGPSEntryState.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class VehicleBadGPSEntryVM
    {
        public class VehicleBadGPSEntryBrnDtl
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        /// <summary>
        /// No list property here has an initializer, so each is null until assigned, and a foreach
        /// over an unset one throws NullReferenceException.
        /// </summary>
        public class VehicleBadGPSEntryBrnDtlList
        {
            public ErrorModelcs Error { get; set; }
            public List<VehicleBadGPSEntryBrnDtl> entryBrnDtls { get; set; }
        }
        public class VehicleBadGPSEntryVehType
        {
            public string BDYTYP { get; set; }
            public string BDYTYPNM { get; set; }
        }
        public class VehicleBadGPSEntryVehTypeList
        {
            public ErrorModelcs Error { get; set; }
            public List<VehicleBadGPSEntryVehType> entryVehTypes { get; set; }
        }
        public class VehicleBadGPSEntryShow
        {
            public string VEHNO { get; set; }
            public string FLTBRN { get; set; }
        }
        public class VehicleBadGPSEntryShowList
        {
            public ErrorModelcs Error { get; set; }
            public List<VehicleBadGPSEntryShow> entryShows { get; set; }
        }
        public class VehicleBadGPSEntryState
        {
            public string STATECD { get; set; }
            public string STATENM { get; set; }
        }
        public class VehicleBadGPSEntryStateList
        {
            public ErrorModelcs Error { get; set; }
            public List<VehicleBadGPSEntryState> entryStates { get; set; }
        }
        public class VehicleBadGPSEntryDistrict
        {
            public string DIST { get; set; }
            public string DISTNM { get; set; }
        }
        public class VehicleBadGPSEntryDistrictList
        {
            public ErrorModelcs Error { get; set; }
            public List<VehicleBadGPSEntryDistrict> entryDistricts { get; set; }
        }
        /// <summary>
        /// Shares REFID with VehicleBadGPSEntryGridViewData2 but has a different second field:
        /// DOCTYP rather than EVNTTYP.
        /// </summary>
        public class VehicleBadGPSEntryGridViewData1
        {
            public string REFID { get; set; }
            public string DOCTYP { get; set; }
        }
        public class VehicleBadGPSEntryGridViewData2
        {
            public string REFID { get; set; }
            public string EVNTTYP { get; set; }
        }
        /// <summary>
        /// The two lists are independent. Nothing here keeps them the same length or order, and
        /// their rows are linked only by both having REFID.
        /// </summary>
        public class VehicleBadGPSEntryGridViewList
        {
            public ErrorModelcs Error { get; set; }
            public List<VehicleBadGPSEntryGridViewData1> entryGridViewData1s { get; set; }
            public List<VehicleBadGPSEntryGridViewData2> entryGridViewData2s { get; set; }
        }
    }
}
