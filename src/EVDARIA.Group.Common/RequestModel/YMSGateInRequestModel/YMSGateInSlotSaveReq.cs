/*
 * Carries a slot save as strings: audit user, yard, division, zone type, container type, and the
 * zone tiers, column, row and block. Because all of these are strings, the zone counts travel as
 * text.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel
{
    public class YMSGateInSlotSaveReq
    {
        public string AUD_USER { get; set; }
        public string YARD_CODE { get; set; }
        public string DIVISION_CODE { get; set; }
        public string ZONE_TYPE { get; set; }
        public string CONTAINER_TYPE { get; set; }
        public string ZONE_TIERS { get; set; }
        public string ZONE_COLUMN { get; set; }
        public string ZONE_ROW { get; set; }
        public string ZONE_BLOCK { get; set; }
    }
}
