/*
 * Gathers one tracking result: an ErrorModelcs, six lists of separate row types and five string
 * properties. Each list is independent and null until assigned, and the five strings are single
 * values rather than per-row data.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ShipmentTrackingVM
{
    public class ShipmentTrackingList
    {
        public ErrorModelcs Error { get; set; }
        public List<ShipmentTrackingP_DATA> shipmentTrackingP_DATAs { get; set; }
        public List<ShipmentTrackingR_DATA> shipmentTrackingR_DATAs { get; set; }
        public List<ShipmentTrackingS1_DATA> shipmentTrackingS1_DATAs { get; set; }
        public List<ShipmentTrackingS2_DATA> shipmentTrackingS2_DATAs { get; set; }
        public List<ShipmentTrackingS3_DATA> shipmentTrackingS3_DATAs { get; set; }
        public List<ShipmentTrackingS4_DATA> shipmentTrackingS4_DATAs { get; set; }
        /// <summary>
        /// TRANS_DT is a string, not a date, so any date handling falls to the caller.
        /// </summary>
        public string TRANS_DT { get; set; }
        public string CNS_TRACK { get; set; }
        public string POD_IMG { get; set; }
        public string TRACK_DTL { get; set; }
        public string SS_CNS { get; set; }
    }
}
