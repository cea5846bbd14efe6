/*
 * Groups the request shapes of one namespace: branch detail, vehicle type, show, state, district,
 * save and grid view requests. VehicleBadGPSEntryReqSave holds a user, a fleet branch and a list
 * of VehicleBadGPSEntryReqSaveList rows. Each row is a vehicle document with state, district,
 * location and event fields. In each type that has divCode, it is a double, and all other fields
 * are strings.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.VehicleBadGPSEntryRequestVM
{
    public class VehicleBadGPSEntryReqBrnDtl
    {
        public double divCode { get; set; }
        public string regionCode { get; set; }
    }

    public class VehicleBadGPSEntryReqVehType
    {
        public double divCode { get; set; }
    }

    public class VehicleBadGPSEntryReqShow
    {
        public string type { get; set; }
        public double divCode { get; set; }
        public string loginBrn { get; set; }
        public string regionCode { get; set; }
        public string fleetBrn { get; set; }
        public string vehNo { get; set; }
    }

    /// <summary>
    /// VehicleBadGPSEntryReqState has no fields, so its body carries nothing.
    /// </summary>
    public class VehicleBadGPSEntryReqState
    {
    }

    public class VehicleBadGPSEntryReqDistrict
    {
        public string stateCode { get; set; }
    }

    public class VehicleBadGPSEntryReqSave
    {
        public string user { get; set; }
        public string fleetBrn { get; set; }
        /// <summary>
        /// reqSaveLists is null unless set, so a save request that has no rows also has no list to
        /// read.
        /// </summary>
        public List<VehicleBadGPSEntryReqSaveList> reqSaveLists { get; set; }
    }

    public class VehicleBadGPSEntryReqSaveList
    {
        public string VEHNO { get; set; }
        public string DOCTYP { get; set; }
        public string DOCBRN { get; set; }
        public string DOCNO { get; set; }
        /// <summary>
        /// DOCDATE and EVNTDT are strings, so dates arrive as text and are not parsed here.
        /// </summary>
        public string DOCDATE { get; set; }
        public string STATECD { get; set; }
        public string DIST { get; set; }
        public string LOC { get; set; }
        public string EVNTTYP { get; set; }
        public string EVNTDT { get; set; }
    }

    public class VehicleBadGPSEntryReqGridView
    {
        public string refId { get; set; }
        public string docTyp { get; set; }
        public string evntTyp { get; set; }
    }
}
