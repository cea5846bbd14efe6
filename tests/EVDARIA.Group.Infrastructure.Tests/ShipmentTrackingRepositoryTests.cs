/*
 * Tests IShipmentTrackingRepository against CP_CNS_TRACKING.CNS_TRACK. That one procedure returns
 * six cursors, which map in order to the S1–S4, P and R status lists, and five output parameters
 * copied onto the result. When the procedure writes MSG, the message is expected in Error and the
 * lists stay null.
 */
using System.Linq;
using EVDARIA.Group.Common.RequestModel.ShipmentTrackingRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ShipmentTrackingRepositoryTests : RepositoryTests<IShipmentTrackingRepository>
    {
        private const string Proc = "CP_CNS_TRACKING.CNS_TRACK";

        [Fact]
        public void TrackOfAConsignment()
        {
            var outputs = new[] { "TRANS_DT", "CNS_TRACK", "POD_IMG", "TRACK_DTL", "SS_CNS" };
            OracleStandIn.Register(Proc, c =>
            {
                // Each output gets its own name plus V_CNSNO, so with consignment "C" TRANS_DT
                // becomes "TRANS_DTC".
                foreach (var output in outputs) c[output] = output + c["V_CNSNO"];
                // There are six cursors with one row each, and STATUS is the label plus DIVCD, so
                // "S1" with division "1" becomes "S11".
                return new[] { "S1", "S2", "S3", "S4", "P", "R" }.Select(s => new[] { new { STATUS = s + c["DIVCD"] } });
            });
            var t = repository.ShipmentTrackingList(new ShipmentTrackingStatusRequestVM { CnsNo = "C", DivisionCode = "1" });
            // The lists have different element types, so they are read through dynamic to take
            // STATUS from each first row.
            Assert.Equal("S11 S21 S31 S41 P1 R1", string.Join(" ", new dynamic[] { t.shipmentTrackingS1_DATAs, t.shipmentTrackingS2_DATAs, t.shipmentTrackingS3_DATAs, t.shipmentTrackingS4_DATAs, t.shipmentTrackingP_DATAs, t.shipmentTrackingR_DATAs }.Select(l => (string)l[0].STATUS)));
            Assert.Equal(string.Join(" ", outputs.Select(o => o + "C")), string.Join(" ", t.TRANS_DT, t.CNS_TRACK, t.POD_IMG, t.TRACK_DTL, t.SS_CNS));
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            // This procedure reports through MSG, not ERRMSG.
            OracleStandIn.Register(Proc, c => { c["MSG"] = "No " + c["V_CNSNO"]; return null; });
            var t = repository.ShipmentTrackingList(new ShipmentTrackingStatusRequestVM { CnsNo = "C0", DivisionCode = "1" });
            Assert.Equal(("No C0", null), (t.Error.Status_Message, t.shipmentTrackingP_DATAs));
        }
    }
}
