/*
 * Checks the POD approval billing repository against CP_POD_APPRVL procedures. POD lists, row data
 * and mail addresses come back as typed lists, and the approve and reject calls send the chosen
 * consignments. The approve and reject handlers record their inputs in one shared list, so the
 * order of its entries also shows the two calls ran in sequence. The last test shows a MSG output
 * reported through Error and an empty mail cursor reported as No Data Found with a null list.
 */
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class PodApprovalBillingRepositoryTests : RepositoryTests<IPodApprovalBillingRepository>
    {
        [Fact]
        public void PodsRowBoundAndMail()
        {
            // All six request fields are joined in parameter order, from V_REGN to POD_ST.
            OracleStandIn.Register("CP_POD_APPRVL.GET_POD", c => new[] { new[] { new { CNSNO = Inputs(c, "V_REGN", "V_CNTR", "V_BRN", "V_SEGMNT", "LGNUSR", "POD_ST") } } });
            OracleStandIn.Register("CP_POD_APPRVL.DG_POD", c => new[] { new[] { new { CNSNO = "C1", PODST = "P" } } });
            // V_CNSBRN receives the request's BranchCode, giving BOM@mail.
            OracleStandIn.Register("CP_POD_APPRVL.SEND_MAIL", c => new[] { new[] { new { EMAILID = c["V_CNSBRN"] + "@mail" } } });
            Assert.Equal("W|C|BOM|S|U|P", repository.PodApprovalBillingGetPODList(new PodApprovalBillingGetPODRequestVM { RegionCode = "W", Cntr = "C", Branch = "BOM", Segment = "S", LoginUser = "U", PODStatus = "P" }).podApprovalBillingGetPODs.Single().CNSNO);
            Assert.Equal("P", repository.PodApprovalBillingPodRowBoundList(new PodApprovalBillingPodRowBoundRequestVM()).podApprovalBillingPodRowBounds.Single().PODST);
            Assert.Equal("BOM@mail", repository.PodApprovalBillingSendMail(new PodApprovalBillingSendMailRequestVM { BranchCode = "BOM" }).podApprovalBillingSendMails.Single().EMAILID);
        }

        [Fact]
        public void ApproveAndRejectSendTheConsignments()
        {
            var received = new List<string>();
            // Each consignment field goes out as an array, so two approvals send C1,C2 under
            // V_CNSNO, while LGNUSR stays a single value.
            OracleStandIn.Register("CP_POD_APPRVL.BTN_APPROVE", c => { received.Add(Inputs(c, "LGNUSR", "V_CNSNO", "V_CNSDT", "V_CNSBRN")); return null; });
            // Reject also sends the reason from Resion as V_RSN, ahead of the same consignment
            // arrays.
            OracleStandIn.Register("CP_POD_APPRVL.BTN_REJECT", c => { c["MSG"] = "Rejected"; received.Add(Inputs(c, "V_RSN", "LGNUSR", "V_CNSNO", "V_CNSDT", "V_CNSBRN")); return null; });
            var approved = repository.PodApprovalBillingPodApprove(new PodApprovalBillingPodApproveRequestVM { LoginuUser = "U", podApprovalBillingPodApproves = new List<PodApprovalBillingPodApprove> { new PodApprovalBillingPodApprove { CnsNo = "C1", CnsDate = "01-12", CnsBranch = "BOM" }, new PodApprovalBillingPodApprove { CnsNo = "C2", CnsDate = "02-12", CnsBranch = "DEL" } } });
            var rejected = repository.PodApprovalBillingReject(new PodApprovalBillingRejectRequestVM { Resion = "Blurred", LoginUser = "U", podApprovalBillingRejects = new List<PodApprovalBillingReject> { new PodApprovalBillingReject { CnsNo = "C3", CnsDate = "03-12", CnsBranchCode = "PNQ" } } });
            Assert.Equal(new[] { "U|C1,C2|01-12,02-12|BOM,DEL", "Blurred|U|C3|03-12|PNQ" }, received);
            // Approve sets no MSG, so its Status_Message is null, while reject returns the MSG it
            // set.
            Assert.Equal((null, "Rejected"), (approved.Status_Message, rejected.Status_Message));
        }

        [Fact]
        public void MessageAndNoRows()
        {
            OracleStandIn.Register("CP_POD_APPRVL.GET_POD", c => { c["MSG"] = "Not allowed"; return null; });
            OracleStandIn.Register("CP_POD_APPRVL.SEND_MAIL", c => new[] { new[] { new { EMAILID = "" } }.Where(_ => false) });
            // A MSG output with no rows is reported through Error.Status_Message.
            Assert.Equal("Not allowed", repository.PodApprovalBillingGetPODList(new PodApprovalBillingGetPODRequestVM()).Error.Status_Message);
            var mail = repository.PodApprovalBillingSendMail(new PodApprovalBillingSendMailRequestVM());
            // An empty mail cursor yields the fixed message No Data Found and leaves the list null
            // rather than empty.
            Assert.Equal("No Data Found", mail.Error.Status_Message);
            Assert.Null(mail.podApprovalBillingSendMails);
        }
    }
}
