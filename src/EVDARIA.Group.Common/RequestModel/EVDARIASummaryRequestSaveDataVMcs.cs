/*
 * Carries one save as a flat record: identifying strings such as SettlementType, FleetNo, RefID,
 * dates, TripRouteId and AcYearCode, followed by a block of Act-prefixed doubles, NetPay and login
 * strings. The class holds values only and computes nothing.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EVDARIASummaryRequestSaveDataVMcs
    {
        public string SettlementType { get; set; }
        public string VouchertType { get; set; }
        public string FleetNo { get; set; }
        public string RefID { get; set; }
        public string RefDate { get; set; }
        public string TripToDate { get; set; }
        /// <summary>
        /// An unset double reads as 0, so a missing ActDieselRate cannot be told apart from a rate
        /// of 0.
        /// </summary>
        public double ActDieselRate { get; set; }
        public double ActEnroute { get; set; }
        public double ActFixLtrs { get; set; }
        public double ActKM { get; set; }
        public double ActMaxKM { get; set; }
        public double ActDriverChargeRate { get; set; }
        public double ActTollAmt { get; set; }
        public double ActDieselAmt { get; set; }
        public double ActTransit { get; set; }
        public double ActPeneltyDamage { get; set; }
        public double ActPeneltyDelay { get; set; }
        public double ActIncnSafeDly { get; set; }
        public double ActIncenONTime { get; set; }
        public double ActSRS { get; set; }
        public double ActDetention { get; set; }
        public double ActPhotoCopy { get; set; }
        public double ActSTD { get; set; }
        /// <summary>
        /// ActTotal and NetPay are stored as they are sent; nothing here sums the Act fields, so a
        /// total of 0 alongside nonzero parts is kept as it is.
        /// </summary>
        public double ActTotal { get; set; }
        public double ActLoading { get; set; }
        public double ActUNLoading { get; set; }
        public double NetPay { get; set; }
        public double ActEnrouteGeneral { get; set; }
        public double ActFoodingBase { get; set; }
        public double ActFoodingTransit { get; set; }
        public string SummaryDate { get; set; }
        public double ActUnitFuel { get; set; }
        public string LoginUser { get; set; }
        public string LoginBranch { get; set; }
        public string TripRouteId { get; set; }
        public string AcYearCode { get; set; }
    }
}
