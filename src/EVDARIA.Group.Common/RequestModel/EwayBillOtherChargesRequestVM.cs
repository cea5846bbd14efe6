/*
 * Carries branch, CnorCode, CneeCode, Basis, Segment, DoorDly and CnsDate inputs as strings, with
 * ActualWeight, DoorDlyKm and DCLY_KM as doubles that read 0 when unset.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EwayBillOtherChargesRequestVM
    {
        public string PaymentAt { get; set; }
        public string BookingBranch { get; set; }
        public string DlyBranch { get; set; }
        public string CnorCode { get; set; }
        public string Basis { get; set; }
        public string CneeCode { get; set; }
        public string Segment { get; set; }
        public string DoorDly { get; set; }
        public string CnsDate { get; set; }
        /// <summary>
        /// FetchRateReq carries act_wt and km as strings, while this class carries the weight and
        /// distances as numbers.
        /// </summary>
        public double ActualWeight { get; set; }
        public double DoorDlyKm { get; set; }
        public double DCLY_KM { get; set; }
    }
}
