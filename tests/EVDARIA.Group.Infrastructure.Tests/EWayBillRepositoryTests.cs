/*
 * Tests the e-way bill and consignment entry repository, mostly through procedures of the
 * CP_CNSENTRY_PKG package, plus a few outside it, one SQL insert and one HTTP call. Row builds
 * one-row DataTable cursors and Echo registers a procedure whose single value is its joined
 * inputs, so most assertions read one string that shows which request field reached which input
 * and in what order. Save methods with very long parameter lists are called through reflection,
 * with values taken from each parameter's name and position. Later tests check error outputs,
 * empty cursors and uncaught exceptions.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class EWayBillRepositoryTests : RepositoryTests<IEWayBillRepository>
    {
        /// <summary>
        /// Prefix for procedures the repository calls by package-qualified name; the rest are
        /// registered by bare name.
        /// </summary>
        private const string Pkg = "CP_CNSENTRY_PKG.";

        // One cursor: columns and values in pairs, one row (none when no pairs are given).
        private static DataTable Row(params object[] pairs)
        {
            // With no pairs the NONE column is kept, which gives a cursor that has a column but no
            // rows; the no-data tests rely on this.
            var table = new DataTable { Columns = { "NONE" } };
            if (pairs.Length == 0) return table;
            table.Columns.Clear();
            // Even positions are column names: Row("A", 1, "B", 2) adds columns A and B.
            for (var i = 0; i < pairs.Length; i += 2) table.Columns.Add((string)pairs[i]);
            // Odd positions become the single row's values in the same order, (1, 2) in that
            // example.
            table.Rows.Add(pairs.Where((_, i) => i % 2 == 1).ToArray());
            return table;
        }

        // Registers a procedure of one cursor whose one row holds the named inputs, joined, under `column`.
        private static void Echo(string name, string column, params string[] inputs) => OracleStandIn.Register(name, c => new[] { Row(column, Inputs(c, inputs)) });

        [Fact]
        public void CreditPolicyIsSavedAndChecked()
        {
            // The first name is the column the repository reads and the rest are the echoed
            // inputs, so CUSTCODE is both the column and the first input.
            Echo(Pkg + "cp_save_credit_req", "CUSTCODE", "CUSTCODE", "CUST_BRN", "PANNO", "PEN_BKG_AMT", "NEXT_PAYMENT_DT", "NEXT_PAYMENT_AMT", "REMARKS", "LOGINUSR", "LOGINBRN", "CMMAIL", "BRNMAIL", "PTYPE");
            Echo(Pkg + "cp_chk_credit_app", "STATUS", "CUSTCODE", "CUST_BRN");
            // One request drives both the save and the approval check, and the check uses only the
            // customer code and branch.
            var req = new CreditPolicyReq { CustCode = "7", CustBranch = "BOM", CustPanNo = "PAN", Pen_Bkg_Amt = 1.5, Next_Pay_Date = "01-12-2026", Next_Pay_Amt = 2.5, Remarks = "r", LoginUser = "u", LoginBranch = "DEL", CM_Mail = "c@x", Brn_Mail = "b@x", PTYPE = "S" };

            Assert.Equal("7|BOM|PAN|1.5|01-12-2026|2.5|r|u|DEL|c@x|b@x|S", repository.SaveCreditPolicyReq(req).CreditPolicyOSData.Single().CUSTCODE);
            var app = repository.ChkCreditPolicyApp(req);
            Assert.Equal("7|BOM", app.STATUS);
            // ChkCreditPolicyApp reads STATUS from the one row into a single value and leaves
            // Error null on success.
            Assert.Null(app.Error);
        }

        [Fact]
        public void WhatsAppCustomer()
        {
            // NOTFLAG is written as an output, and the row echoes CUSTCODE and BRN, which shows
            // that GetWhatsappCustData takes the branch first and the customer code second.
            OracleStandIn.Register(Pkg + "cp_CHK_WHATSAPP_CUST", c => { c["NOTFLAG"] = "Y"; return new[] { Row("CUSTCODE", c["CUSTCODE"], "BRN", c["BRN"]) }; });

            var data = repository.GetWhatsappCustData("BOM", "C7", "1").WhatsAppData;

            Assert.Equal(("C7", "BOM"), (data.CUSTCODE, data.BRN));
        }

        [Fact]
        public async Task TrackingServiceIsCalledAtTheAddressSet()
        {
            // Binding port zero lets the system choose a free port, which is released at once so
            // that the HTTP listener can take it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using var listener = new HttpListener { Prefixes = { $"http://127.0.0.1:{port}/" } };
            listener.Start();
            // The listener serves exactly one request: it answers with sent plus the body and
            // reports the method, raw path, AuthToken header and body.
            var served = Task.Run(() =>
            {
                var context = listener.GetContext();
                var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write("sent " + body);
                return $"{context.Request.HttpMethod} {context.Request.RawUrl} {context.Request.Headers["AuthToken"]} {body}";
            });
            // The base address is set before the call, and the request that reaches this listener
            // shows the repository used it.
            Environment.SetEnvironmentVariable("TrackingService__BaseUrl", $"http://127.0.0.1:{port}/svc");
            // The variable is cleared in finally, so later tests never see this address even if an
            // assertion fails.
            try
            {
                // The method argument " post " is trimmed and upper-cased before sending, and the
                // response body comes back as a string.
                Assert.Equal("sent {\"no\":1}", repository.getSMSResponse_Cust("SendSMS", " post ", "{\"no\":1}"));
                // The path joins the base path and the action with a slash, so the trailing slash
                // of the action gives /svc//SendSMS; the AuthToken header is sent with a fixed
                // value.
                Assert.Equal("POST /svc//SendSMS YOUR_AUTH_TOKEN {\"no\":1}", await served);
                listener.Stop();
                // With the listener stopped the request fails, and the repository returns N
                // instead of throwing.
                Assert.Equal("N", repository.getSMSResponse_Cust("SendSMS", "POST", "{}"));
            }
            finally { Environment.SetEnvironmentVariable("TrackingService__BaseUrl", null); }
        }

        [Fact]
        public void KamDetailsAreReadAndSaved()
        {
            string saved = null;
            Echo(Pkg + "cp_get_kamdtl", "KAMNAME", "LOGIN_BRN", "CNORPAN");
            // The save returns a cursor with no rows; only the captured inputs and the null
            // message are checked.
            OracleStandIn.Register(Pkg + "cp_save_kamdtl", c => { saved = Inputs(c, "LOGIN_BRN", "CNSNO", "CNSDT", "CNORPAN", "KAMNAME"); return new[] { Row() }; });

            Assert.Equal("BOM|PAN", repository.GetKamDetails(new EwayBillKamDetailsRequestVM { LoginBranch = "BOM", CnorPan = "PAN" }).ewayBillKamDetails.Single().KAMNAME);
            Assert.Null(repository.SaveKamDetails(new EwayBillSaveKamDetails { LoginBranch = "BOM", CnsNo = "9", CnsDate = "d", CnorPan = "PAN", KamName = "K" }).Status_Message);
            Assert.Equal("BOM|9|d|PAN|K", saved);
        }

        [Fact]
        public void OtherChargesAndCustomerWeight()
        {
            // Two cursors: the first fills billOtherChargesRates with ACTWT echoed as the rate,
            // and the second fills billOtherChargesDlyRates.
            OracleStandIn.Register(Pkg + "cp_otherchrg_rate", c => new[]
            {
                Row("CHRG_CODE", Inputs(c, "Payment_At", "bkg_brn", "dly_brn", "cnor_code", "basis", "cnee_code", "segment", "door_dly", "cnsdate"), "CHRG_RATE", Inputs(c, "ACTWT")),
                Row("DDLY_KM", Inputs(c, "DDLY_KM", "DCLY_KM"), "DDLY_RATE", "4"),
            });
            Echo(Pkg + "CP_CUST_WT", "CUST_WT", "BRN", "CCD");

            // DoorDlyKm feeds DDLY_KM and DCLY_KM keeps its own name, which gives 3|4, and the
            // double 10.5 arrives as 10.5.
            var charges = repository.GetOtherCharges(new EwayBillOtherChargesRequestVM { PaymentAt = "P", BookingBranch = "BOM", DlyBranch = "DEL", CnorCode = "1", Basis = "B", CneeCode = "2", Segment = "S", DoorDly = "Y", CnsDate = "d", ActualWeight = 10.5, DoorDlyKm = 3, DCLY_KM = 4 });

            Assert.Equal(("P|BOM|DEL|1|B|2|S|Y|d", "10.5"), (charges.billOtherChargesRates[0].CHRG_CODE, charges.billOtherChargesRates[0].CHRG_RATE));
            Assert.Equal("3|4", charges.billOtherChargesDlyRates.Single().DDLY_KM);
            Assert.Equal("BOM|C1", repository.GetCutomerCharges(new EwayBillCutomerWeightRequestVM { BranchCode = "BOM", CutomerCode = "C1" }).ewayBillCutomerWeights.Single().CUST_WT);
        }

        [Fact]
        public void ConsigneeDistanceAndBranchGstin()
        {
            // The distance is only an output parameter here, and the repository copies it into
            // DISTANCE without reading any cursor.
            OracleStandIn.Register(Pkg + "cp_cnee_distance", c => { c["DISTANCE"] = Inputs(c, "BKGBRN", "DLYBRN", "CNEECD"); return null; });
            // This procedure has no package prefix. An errm of OK counts as success, and BRNGST
            // becomes the method's plain string result.
            OracleStandIn.Register("cp_GETBRN_GSTIN", c => { c["errm"] = "OK"; c["BRNGST"] = "27" + c["BRN"]; return new[] { Row() }; });

            Assert.Equal("BOM|DEL|C9", repository.GetCneeDist(new getCneeDistRequestModel { BKGBRN = "BOM", DLYBRN = "DEL", CNEECD = "C9" }).DISTANCE);
            Assert.Equal("27BOM", repository.GetBranchGSTIN("BOM", "1"));
        }

        [Fact]
        public void ConsignmentEntryLists()
        {
            Echo(Pkg + "cp_ITEM_DATA", "ITMCD", "CODE", "TYP");
            Echo(Pkg + "cp_get_uom", "UOMCD", "Payment_At", "bkg_brn", "dly_brn", "cnor_code", "basis", "cnee_code", "segment");
            Echo(Pkg + "cp_get_trdays", "TRDAYS", "bkg_brn", "dly_brn", "segment");
            Echo(Pkg + "cp_TOWN_NAME", "TOWN_NAME", "DLY_BRN");
            Echo(Pkg + "cp_fetch_rate", "FRT_RATE", "Payment_At", "bkg_brn", "dly_brn", "cnor_code", "basis", "cnee_code", "segment", "door_dly", "DOOR_DLY_NAME", "uom", "act_wt", "cnsdate", "km", "typ", "declareval", "risk");
            Echo(Pkg + "cp_dly_brn", "BRNCD", "to_place", "to_pincode", "dly_brn", "TYP");
            Echo(Pkg + "cp_GOOD_CODE_BYPASS", "GOODS_CODE", "DOCNO");

            Assert.Equal("I|T", repository.GetItemData(new ItemDtlRequestModel { CODE = "I", TYP = "T" }).ItemDtl.Single().ITMCD);
            Assert.Equal("P|BOM|DEL|1|B|2|S", repository.GetUOM(new UOMReqModel { Payment_At = "P", bkg_brn = "BOM", dly_brn = "DEL", cnor_code = "1", basis = "B", cnee_code = "2", segment = "S" }).uOM_s.Single().UOMCD);
            Assert.Equal("BOM|DEL|S", repository.GetTransitDays(new TRDAYSModel { bkg_brn = "BOM", dly_brn = "DEL", segment = "S" }).trdays.Single().TRDAYS);
            Assert.Equal("DEL", repository.GetTownName(new TownRequestModel { DLY_BRN = "DEL" }).Towns.Single().TOWN_NAME);
            // Some request names differ from the inputs: cust_code feeds cnor_code and cns_date
            // feeds cnsdate, while declareval is sent as the number 2.5.
            Assert.Equal("P|BOM|DEL|1|B|2|S|Y|N|KG|10|d|5|CARD|2.5|R", repository.GetFetchRate(new FetchRateReq { Payment_At = "P", bkg_brn = "BOM", dly_brn = "DEL", cust_code = "1", basis = "B", cnee_code = "2", segment = "S", door_dly = "Y", DOOR_DLY_NAME = "N", uom = "KG", act_wt = "10", cns_date = "d", km = "5", typ = "CARD", declareval = 2.5, risk = "R" }).fetchRates.Single().FRT_RATE);
            // GetDlyBrn takes place, pincode, delivery branch and type as separate arguments; its
            // last argument is not among the inputs checked.
            Assert.Equal("Pune|411|DEL|T", repository.GetDlyBrn("Pune", "411", "DEL", "T", "1").DlyBrnDataDtl.Single().BRNCD);
            Assert.Equal("D1", repository.EwayBillGoodCodePass(new EwayBillGoodCodePassRequestVM { DocumentNo = "D1" }).ewayBillGoodCodePasses.Single().GOODS_CODE);
        }

        [Fact]
        public void CreditAndCustomerLists()
        {
            Echo(Pkg + "cp_credit_data", "OSAMT", "cust_code", "cust_pan", "cust_brn", "basis", "segment", "typ");
            // The KAM credit procedure is registered and called without the package prefix.
            Echo("cp_KAM_CREDIT_DATA", "KAM_FLAG", "cust_code", "cust_pan", "cust_brn", "basis", "segment", "typ");
            // The numeric request fields echo as 1 to 6 between the text fields, which shows their
            // order.
            Echo(Pkg + "cp_credit_check", "CREDIT_FLAG", "CR_LIMIT", "CR_AMT", "OSAMT", "ON_ACT_BAL", "segment", "GS_KAM_CREDIT_DATA", "GS_KAM_FLAG", "KAM_CREDIT_LIMIT", "KAM_FLAG");
            Echo(Pkg + "cp_cnor_cnee", "CUSTNAME", "BRN", "CUST_GSTIN", "CUSTNAME", "TYP");
            // AuthenticateEWayBill reads the single row into EWayBillDtl, an object rather than a
            // list.
            Echo(Pkg + "CP_EWB_DATA", "EWBNO", "BRN", "EWBNO");

            Assert.Equal("1|P|BOM|B|S|T", repository.GetCreditData(new CreditDataRequestModel { CUST_CODE = "1", CUST_PAN = "P", CUST_BRN = "BOM", BASIS = "B", SEGMENT = "S", TYP = "T" }).creditData.Single().OSAMT);
            Assert.Equal("2|Q|DEL|B|S|T", repository.GetKAMCreditData(new KAMCreditDataRequestModel { CUST_CODE = "2", CUST_PAN = "Q", CUST_BRN = "DEL", BASIS = "B", SEGMENT = "S", TYP = "T" }).kAMCreditData.Single().KAM_FLAG);
            Assert.Equal("1|2|3|4|S|5|Y|6|N", repository.GetCreditCheck(new CreditCheckRequestModel { CR_LIMIT = 1, CR_AMT = 2, OSAMT = 3, ON_ACT_BAL = 4, segment = "S", GS_KAM_CREDIT_DATA = 5, GS_KAM_FLAG = "Y", KAM_CREDIT_LIMIT = 6, KAM_FLAG = "N" }).creditcheck.Single().CREDIT_FLAG);
            Assert.Equal("BOM|G|Acme|CNEE", repository.GetCneeDtl(new GetCneeDtlRequestModel { BRN = "BOM", CUST_GSTIN = "G", CUSTNAME = "Acme", TYP = "CNEE" }).CneeData.Single().CUSTNAME);
            Assert.Equal("BOM|G|Acme|CNOR", repository.GetCnorDtl("BOM", "G", "Acme", "CNOR", "1").CnorData.Single().CUSTNAME);
            Assert.Equal("BOM|E1", repository.AuthenticateEWayBill(new Ewaybillrequestmodel { BRN = "BOM", EWBNO = "E1" }).EWayBillDtl.EWBNO);
        }

        [Fact]
        public void SubmitCheck()
        {
            string seen = null;
            // Fifteen inputs are recorded, and the procedure returns a cursor with no rows.
            OracleStandIn.Register(Pkg + "cp_submit_chk_new", c => { seen = Inputs(c, "bkg_brn", "ewbno", "ewbdate", "ewb_valid_dt", "dly_brn", "online_mr", "cnsbasis", "mrno", "mrdt", "segment", "cnor", "frt_rate", "old_frt_rate", "sac_hsn_code", "goods_exemp"); return new[] { Row() }; });

            // The assertion shows how the positional arguments map: 7 goes to cnor, 996 to
            // sac_hsn_code and N to goods_exemp, so the first two arguments land at the end.
            var result = repository.SaveCNS("996", "N", 7, "BOM", "E1", "d1", "d2", "DEL", "Y", 3, "M1", "d3", "S", 1.5, 2.5, "1");

            Assert.Equal("BOM|E1|d1|d2|DEL|Y|3|M1|d3|S|7|1.5|2.5|996|N", seen);
            // With no validation or error output, SaveCNS reports SUCCESS and leaves the status
            // code null.
            Assert.Equal(("SUCCESS", (string)null), (result.Status_Message, result.Status_Code));
        }

        [Fact]
        public void CustomerMobileAndOtp()
        {
            var seen = new System.Collections.Generic.List<string>();
            // Each customer master procedure appends its inputs, so seen also shows each method
            // called its procedure once, in call order.
            OracleStandIn.Register("CP_CUSTMAST_PKG.cp_CHK_MOB_email", c => { seen.Add(Inputs(c, "CUSTTYPE", "CUSTCODE", "CUSTBRN", "CUST_PAN_NO", "cust_MOB_NO", "cust_emailid")); return new[] { Row() }; });
            OracleStandIn.Register("CP_CUSTMAST_PKG.cp_save_otp", c => { seen.Add(Inputs(c, "CUSTCODE", "CUSTBRN", "CUST_PANNO", "MOB_NO", "MOB_VER", "EMAILID", "EMAILVER", "otp")); return new[] { Row() }; });
            OracleStandIn.Register("CP_CUSTMAST_PKG.cp_VERIFY_otp", c => { seen.Add(Inputs(c, "CUSTCODE", "CUSTBRN", "CUST_PANNO", "MOB_NO", "otp")); return new[] { Row() }; });

            Assert.Null(repository.CheckCustomerMobileEmail("R", "1", "BOM", "P", "98", "a@x", "1").Status_Message);
            Assert.Null(repository.SaveCustomerMobileOtp("1", "BOM", "P", "98", "Y", "a@x", "N", "123", "1").Status_Message);
            Assert.Null(repository.VerifyCustomerOtp("1", "BOM", "P", "98", "123", "1").Status_Message);
            Assert.Equal(new[] { "R|1|BOM|P|98|a@x", "1|BOM|P|98|Y|a@x|N|123", "1|BOM|P|98|123" }, seen);
        }

        [Fact]
        public void SmsLogIsInserted()
        {
            string seen = null;
            // The handler is keyed by the full SQL text, so SaveSmsLog has to issue exactly this
            // statement; its bind variables are read like procedure inputs, and SEND_TIME comes
            // from sysdate.
            OracleStandIn.Register("insert into evdaria_sms_log(SMS_MESS, RECIEVERNO, SEND_TIME, AUD_BRANCH, AUD_USER, STATUS) values(:SMS_MESS,:RECIEVERNO,sysdate,:AUD_BRANCH,:AUD_USER, :STATUS)",
                c => { seen = Inputs(c, "SMS_MESS", "RECIEVERNO", "AUD_BRANCH", "AUD_USER", "STATUS"); return null; });

            // The insert returns nothing, and the repository still reports SUCCESS.
            Assert.Equal("SUCCESS", repository.SaveSmsLog("Hello", "98", "BOM", "u", "S", "1").Status_Message);
            Assert.Equal("Hello|98|BOM|u|S", seen);
        }

        // Calls SaveCNSInsert or SaveMUltiCNSInsert: each string its own name, each number its position, arrays of two.
        private ErrorModelcs SaveConsignment(string method, string cneeCode)
        {
            // The method is looked up on the interface, and invoking it on the repository runs the
            // implementation.
            var m = typeof(IEWayBillRepository).GetMethod(method);
            // As a worked case, a numeric parameter at position 106 is sent as 106, which is where
            // the numbers in the expected save string come from.
            return (ErrorModelcs)m.Invoke(repository, m.GetParameters().Select(p => p.Name == "cnee_code" ? cneeCode : p.ParameterType == typeof(string) ? p.Name
                : p.ParameterType == typeof(string[]) ? new[] { p.Name + "1", p.Name + "2" } : p.ParameterType == typeof(double[]) ? new[] { 1.5, 2.5 } : Convert.ChangeType(p.Position, p.ParameterType)).ToArray());
        }

        /// <summary>
        /// Records the twelve inputs both save procedures share; for a name ending in multi it also
        /// joins the D_EWBNO string array and the D_DECVAL double array, then writes err_msg from
        /// the given function.
        /// </summary>
        private static void RegisterSave(string name, Func<OracleCall, string> message, System.Collections.Generic.List<string> seen) => OracleStandIn.Register(name, c =>
        {
            seen.Add(Inputs(c, "ecnsno", "cns_no", "lcl_flag", "com_flag", "cnee_code", "ewbno", "ewb_valid_dt", "BILLING_CUST_CODE", "SCS_CUST_CODE", "DIVISION_CODE", "cnee_phone", "paymentat")
                + (c.Name.EndsWith("multi") ? "|" + string.Join(",", (string[])c["D_EWBNO"]) + "|" + string.Join(",", (double[])c["D_DECVAL"]) : ""));
            c["err_msg"] = message(c);
            return null;
        });

        [Fact]
        public void ConsignmentIsSaved()
        {
            var seen = new System.Collections.Generic.List<string>();
            // An err_msg of the form Record Saved as … is reported as SUCCESS, while other text is
            // returned as it stands, as the duplicate case further down shows.
            RegisterSave(Pkg + "save_ct_cns", c => "Record Saved as " + c["cns_no"], seen);
            RegisterSave(Pkg + "save_ct_cns_multi", c => "Record Saved as " + c["cns_no"], seen);

            Assert.Equal("SUCCESS", SaveConsignment("SaveCNSInsert", "C9").Status_Message);
            Assert.Equal("SUCCESS", SaveConsignment("SaveMUltiCNSInsert", "C9").Status_Message);
            // ecnsno is 0, DIVISION_CODE and cnee_phone are 106 and 56 from parameter positions,
            // lcl_flag and com_flag are sent as N, and cnee_code is the given C9.
            Assert.Equal("0|cns_no|N|N|C9|ewb_no|ewb_valid_date|billing_custcode|scs_custcode|106|56|paymentat", seen[0]);
            // The multi save sends the same twelve inputs plus the two arrays, built from the
            // array parameters as d_ewb1,d_ewb2 and 1.5,2.5.
            Assert.Equal(seen[0] + "|d_ewb1,d_ewb2|1.5,2.5", seen[1]);
        }

        [Fact]
        public void MessagesFromTheProcedureFillError()
        {
            // Each procedure sets p_error and still returns a row with STATUS and DISTANCE;
            // removing the prefix from c.Name puts the procedure's own name in the message.
            foreach (var name in new[] { "cp_save_credit_req", "cp_chk_credit_app", "cp_CHK_WHATSAPP_CUST", "cp_save_kamdtl", "cp_cnee_distance", "cp_credit_check", "cp_fetch_rate", "cp_GOOD_CODE_BYPASS", "CP_EWB_DATA", "cp_dly_brn", "cp_cnor_cnee", "cp_get_kamdtl", "cp_otherchrg_rate", "CP_CUST_WT" })
                OracleStandIn.Register(Pkg + name, c => { c["p_error"] = "No " + c.Name.Substring(Pkg.Length); return new[] { Row("STATUS", "X", "DISTANCE", "9") }; });
            OracleStandIn.Register("CP_CUSTMAST_PKG.cp_CHK_MOB_email", c => { c["p_error"] = "Mobile in use by " + c["CUSTCODE"]; return new[] { Row() }; });
            OracleStandIn.Register("cp_GETBRN_GSTIN", c => { c["errm"] = "No GSTIN for " + c["BRN"]; return new[] { Row() }; });
            // SaveCNS puts p_error into Status_Message and p_validation into Status_Code, which
            // are seen below as E1 and VBOM.
            OracleStandIn.Register(Pkg + "cp_submit_chk_new", c => { c["p_validation"] = "V" + c["bkg_brn"]; c["p_error"] = c["ewbno"]; return new[] { Row() }; });
            var seen = new System.Collections.Generic.List<string>();
            RegisterSave(Pkg + "save_ct_cns", c => "Duplicate " + c["cns_no"], seen);
            var req = new CreditPolicyReq { CustCode = "1" };

            var policy = repository.SaveCreditPolicyReq(req);
            Assert.Equal("No cp_save_credit_req", policy.Error.Status_Message);
            // Rows returned with an error are dropped, so CreditPolicyOSData is null.
            Assert.Null(policy.CreditPolicyOSData);
            var app = repository.ChkCreditPolicyApp(req);
            // The approval check keeps STATUS from the row even when p_error is set.
            Assert.Equal(("No cp_chk_credit_app", "X"), (app.Error.Status_Message, app.STATUS));
            Assert.Equal("No cp_CHK_WHATSAPP_CUST", repository.GetWhatsappCustData("BOM", "1", "1").Error.Status_Message);
            Assert.Equal("No cp_save_kamdtl", repository.SaveKamDetails(new EwayBillSaveKamDetails()).Status_Message);
            Assert.Equal("No cp_get_kamdtl", repository.GetKamDetails(new EwayBillKamDetailsRequestVM()).Error.Status_Message);
            Assert.Equal("No cp_otherchrg_rate", repository.GetOtherCharges(new EwayBillOtherChargesRequestVM()).Error.Status_Message);
            Assert.Equal("No CP_CUST_WT", repository.GetCutomerCharges(new EwayBillCutomerWeightRequestVM()).Error.Status_Message);
            var distance = repository.GetCneeDist(new getCneeDistRequestModel());
            Assert.Equal("No cp_cnee_distance", distance.Error.Status_Message);
            // DISTANCE stays null although the row has a DISTANCE column, which is consistent with
            // the value coming only from the output parameter.
            Assert.Null(distance.DISTANCE);
            Assert.Equal("No cp_credit_check", repository.GetCreditCheck(new CreditCheckRequestModel()).Error.Status_Message);
            Assert.Equal("No cp_fetch_rate", repository.GetFetchRate(new FetchRateReq()).Error.Status_Message);
            Assert.Equal("No cp_GOOD_CODE_BYPASS", repository.EwayBillGoodCodePass(new EwayBillGoodCodePassRequestVM()).Error.Status_Message);
            Assert.Equal("No CP_EWB_DATA", repository.AuthenticateEWayBill(new Ewaybillrequestmodel()).Error.Status_Message);
            Assert.Equal("No cp_dly_brn", repository.GetDlyBrn("a", "b", "c", "d", "1").Error.Status_Message);
            Assert.Equal("No cp_cnor_cnee", repository.GetCnorDtl("a", "b", "c", "d", "1").Error.Status_Message);
            Assert.Equal("Mobile in use by 7", repository.CheckCustomerMobileEmail("R", "7", "BOM", "P", "98", "a@x", "1").Status_Message);
            // When errm is not OK, GetBranchGSTIN returns the errm text itself.
            Assert.Equal("No GSTIN for BOM", repository.GetBranchGSTIN("BOM", "1"));
            var submit = repository.SaveCNS("996", "N", 7, "BOM", "E1", "d1", "d2", "DEL", "Y", 3, "M1", "d3", "S", 1.5, 2.5, "1");
            Assert.Equal(("E1", "VBOM"), (submit.Status_Message, submit.Status_Code));
            // A cnee_code of 0 is sent as an empty string, which is the fifth recorded field.
            Assert.Equal("Duplicate cns_no", SaveConsignment("SaveCNSInsert", "0").Status_Message);
            Assert.Equal("", seen.Single().Split('|')[4]);
        }

        [Fact]
        public void NoRowsAndFailures()
        {
            // Each of these returns the no-row cursor from Row() and writes no output.
            foreach (var name in new[] { "cp_CHK_WHATSAPP_CUST", "cp_save_credit_req", "cp_ITEM_DATA", "cp_get_uom", "cp_get_trdays", "cp_TOWN_NAME", "cp_credit_data", "cp_credit_check", "cp_fetch_rate", "CP_EWB_DATA", "cp_dly_brn", "cp_cnor_cnee", "CP_CUST_WT" })
                OracleStandIn.Register(Pkg + name, c => new[] { Row() });
            OracleStandIn.Register("cp_KAM_CREDIT_DATA", c => new[] { Row() });
            OracleStandIn.Register("cp_GETBRN_GSTIN", c => new[] { Row() });
            OracleStandIn.Register(Pkg + "cp_submit_chk_new", c => { c["p_validation"] = "Check rate"; return new[] { Row() }; });
            const string none = "No Data Found";

            Assert.Equal(none, repository.GetWhatsappCustData("BOM", "1", "1").Error.Status_Message);
            // On no rows the credit policy save leaves its list null; its message is not checked
            // here.
            Assert.Null(repository.SaveCreditPolicyReq(new CreditPolicyReq()).CreditPolicyOSData);
            Assert.Equal(none, repository.GetItemData(new ItemDtlRequestModel()).Error.Status_Message);
            Assert.Equal(none, repository.GetUOM(new UOMReqModel()).Error.Status_Message);
            Assert.Equal(none, repository.GetTransitDays(new TRDAYSModel()).Error.Status_Message);
            Assert.Equal(none, repository.GetTownName(new TownRequestModel()).Error.Status_Message);
            Assert.Equal(none, repository.GetCreditData(new CreditDataRequestModel()).Error.Status_Message);
            Assert.Equal(none, repository.GetKAMCreditData(new KAMCreditDataRequestModel()).Error.Status_Message);
            Assert.Equal(none, repository.GetCreditCheck(new CreditCheckRequestModel()).Error.Status_Message);
            // With typ CARD and no rows, the fetch rate reports no data…
            Assert.Equal(none, repository.GetFetchRate(new FetchRateReq { typ = "CARD" }).Error.Status_Message);
            // …but once segment is SUN as well, it instead returns one row whose COV_CHARGE is 0.
            Assert.Equal("0", repository.GetFetchRate(new FetchRateReq { typ = "CARD", segment = "SUN" }).fetchRates.Single().COV_CHARGE);
            Assert.Equal(none, repository.AuthenticateEWayBill(new Ewaybillrequestmodel()).Error.Status_Message);
            Assert.Equal(none, repository.GetDlyBrn("a", "b", "c", "d", "1").Error.Status_Message);
            Assert.Equal(none, repository.GetCneeDtl(new GetCneeDtlRequestModel()).Error.Status_Message);
            Assert.Equal(none, repository.GetCnorDtl("a", "b", "c", "d", "1").Error.Status_Message);
            // The customer weight list comes back empty rather than null.
            Assert.Empty(repository.GetCutomerCharges(new EwayBillCutomerWeightRequestVM()).ewayBillCutomerWeights);
            // With no errm output at all, GetBranchGSTIN returns INVALID BRANCH.
            Assert.Equal("INVALID BRANCH", repository.GetBranchGSTIN("BOM", "1"));
            var check = repository.SaveCNS("996", "N", 7, "BOM", "E1", "d1", "d2", "DEL", "Y", 3, "M1", "d3", "S", 1.5, 2.5, "1");
            // A p_validation without p_error gives a null message, with the validation text as the
            // status code.
            Assert.Equal(((string)null, "Check rate"), (check.Status_Message, check.Status_Code));

            // GetCneeDtl1 reads the one cursor of cp_cnor_cnee (p_CUST); the second list stays empty.
            OracleStandIn.Register(Pkg + "cp_cnor_cnee", c => new[] { Row("CUSTCD", Inputs(c, "BRN", "CUST_GSTIN", "CUSTNAME", "TYP")) });
            var (cnors, cnees) = repository.GetCneeDtl1("BOM", "G", "Acme", "T");
            // A count of zero shows that the second list is created but never filled.
            Assert.Equal(("BOM|G|Acme|T", 0), (cnors.Single().CUSTCD, cnees.Count));
            // Replacing the handler with one that throws shows that GetTownName does not catch the
            // failure.
            OracleStandIn.Register(Pkg + "cp_TOWN_NAME", c => throw new InvalidOperationException("down"));
            Assert.Equal("down", Assert.Throws<InvalidOperationException>(() => repository.GetTownName(new TownRequestModel())).Message);
        }
    }
}
