/*
 * Calls Oracle stored procedures in the CP_CNSENTRY_PKG package, plus one HTTP tracking service,
 * on behalf of the e-way bill repository. Each database method builds OracleDynamicParameters from
 * a request model: input values, a p_error output string, and one or two ref-cursor outputs. It
 * runs the procedure with QueryMultiple on the inherited DbConnection. It checks p_error before
 * reading any cursor, and a non-null error is returned inside the result wrapper in place of data.
 * Database exceptions are rethrown unchanged, while the HTTP helper turns any failure into the
 * string "N".
 */
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Linq;
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.WhatsAppCustData;
using System.Net;
using System.IO;
using System;
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillKamDetailsVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillOtherChargesVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillCutomerWeightVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EWayBillRepository : BaseRepository<EWayBillVM>, IEWayBillRepository
    {
        /// <summary>
        /// Returns a WhatsAppCustList whose Error is set when the procedure reports an error or
        /// says there is no data, and whose WhatsAppData is set only on success, so callers should
        /// test Error first.
        /// </summary>
        public WhatsAppCustList GetWhatsappCustData(string brn, string custcode, string DivisionCode)
        {
            try
            {
                WhatsAppData cc = null;
                WhatsAppCustList ccd = new WhatsAppCustList();
                ErrorModelcs ErrorMsg = new ErrorModelcs();
                var data = new Dapper.Oracle.OracleDynamicParameters();
                data.Add(":CUSTCODE", custcode, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":BRN", brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Varchar2 outputs need a declared size (500 here) so the provider can allocate a
                // buffer for the returned text.
                data.Add(":NOTFLAG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                data.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                data.Add(":p_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);

                string quy = "CP_CNSENTRY_PKG.cp_CHK_WHATSAPP_CUST";
                using (var multi = DbConnection.QueryMultiple(quy, data, commandType: CommandType.StoredProcedure))
                {
                    // Output values are read inside the using block, after QueryMultiple has
                    // executed the command and while the reader is still open for the cursor read
                    // below.
                    string s_Status = data.Get<string>("@p_error");
                    string notflag = data.Get<string>("@NOTFLAG");
                    if (s_Status != null)
                    {
                        ErrorMsg.Status_Message = s_Status;
                        ccd.Error = ErrorMsg;
                    }
                    else
                    {
                        // Only the exact, case-sensitive value "Y" leads to reading the cursor;
                        // null, "N" or anything else is reported as "No Data Found".
                        if (notflag == "Y")
                        {
                            // ReadSingle throws if the cursor has zero rows or more than one, and
                            // that exception reaches the caller through the rethrow below.
                            cc = multi.ReadSingle<WhatsAppData>();
                            ccd.WhatsAppData = cc;
                        }
                        else
                        {
                            ErrorMsg.Status_Message = "No Data Found";
                            ccd.Error = ErrorMsg;
                        }
                    }
                    return ccd;
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Sends strParam as a JSON body to a named operation of the tracking service and returns
        /// the raw response text, or "N" if anything fails.
        /// </summary>
        public string getSMSResponse_Cust(string strAPIName, string strMethodName, string strParam)
        {
            try
            {
                // The base address comes from the TrackingService__BaseUrl environment variable
                // when it is set, otherwise from the built-in default. The API name is appended
                // after "//", so strAPIName "GetStatus" yields base + "//GetStatus".
                string s_URL = (Environment.GetEnvironmentVariable("TrackingService__BaseUrl") ?? "http://tracking.example/webservices/Tracking_WebServices/TrackingService.svc") + "//" + strAPIName;
                WebRequest request = WebRequest.Create(s_URL);
                request.Headers.Add("AuthToken", "YOUR_AUTH_TOKEN");
                // Normalises the verb, so " post" becomes "POST"; the value must be a verb
                // WebRequest accepts, or Create's request throws and the method returns "N".
                request.Method = strMethodName.ToString().ToUpper().Trim();  // POST , GET ,PUT

                request.ContentType = "application/json";
                // A body is written only for non-blank strParam; a null strParam throws on Trim
                // and ends in the catch, returning "N".
                if (!string.IsNullOrEmpty(strParam.Trim()))
                {
                    // Disposing the writer closes the request stream, which completes the body;
                    // this has to happen before GetResponse is called.
                    using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        streamWriter.Write(strParam);
                    }
                }
                string Text;
                // For HTTP requests, GetResponse throws WebException on error status codes, so
                // server-side failures also end up returning "N".
                var response = request.GetResponse();
                using (var sr2 = new StreamReader(response.GetResponseStream()))
                {
                    Text = Text = sr2.ReadToEnd();
                }
                return Text;
            }
            catch (Exception)
            {
                // Every exception, whether URL, network, protocol or status, collapses into the
                // same "N" result, so callers cannot tell which one occurred.
                return "N";
            }
        }

        /// <summary>
        /// Fetches KAM detail rows for a login branch and consignor PAN, returning either the list
        /// or the procedure's error message.
        /// </summary>
        public EwayBillKamDetailsList GetKamDetails(EwayBillKamDetailsRequestVM requestVM)
        {
            try
            {
                List<EwayBillKamDetails> ewayBillKamDetails = null;
                EwayBillKamDetailsList EwayBillKamDetailsList = new EwayBillKamDetailsList();
                ErrorModelcs ErrorMsg = new ErrorModelcs();
                var data = new Dapper.Oracle.OracleDynamicParameters();
                data.Add(":LOGIN_BRN", requestVM.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":CNORPAN", requestVM.CnorPan, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":p_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                data.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string quy = "CP_CNSENTRY_PKG.cp_get_kamdtl";
                using (var multi = DbConnection.QueryMultiple(quy, data, commandType: CommandType.StoredProcedure))
                {
                    string s_Status = data.Get<string>("@p_error");
                    if (s_Status != null)
                    {
                        ErrorMsg.Status_Message = s_Status;
                        EwayBillKamDetailsList.Error = ErrorMsg;
                    }
                    else
                    {
                        // buffered: true loads all rows into memory, and ToList turns an empty
                        // cursor into an empty list rather than null.
                        ewayBillKamDetails = multi.Read<EwayBillKamDetails>(buffered: true).ToList();
                        if (ewayBillKamDetails == null)
                        {
                            ErrorMsg.Status_Message = "No Data Found";
                            EwayBillKamDetailsList.Error = ErrorMsg;
                        }
                        else
                        {
                            EwayBillKamDetailsList.ewayBillKamDetails = ewayBillKamDetails;
                        }
                    }

                    return EwayBillKamDetailsList;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves the KAM name against a consignment for the given branch, consignor PAN and
        /// consignment date. The date is sent as a Varchar2 string, so its format must match what
        /// the procedure parses.
        /// </summary>
        public ErrorModelcs SaveKamDetails(EwayBillSaveKamDetails requestVM)
        {
            try
            {
                ErrorModelcs ErrorMsg = new ErrorModelcs();
                var data = new Dapper.Oracle.OracleDynamicParameters();
                data.Add(":LOGIN_BRN", requestVM.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":CNSNO", requestVM.CnsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":CNSDT", requestVM.CnsDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":CNORPAN", requestVM.CnorPan, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":KAMNAME", requestVM.KamName, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":p_Data", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                data.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string quy = "CP_CNSENTRY_PKG.cp_save_kamdtl";
                using (var multi = DbConnection.QueryMultiple(quy, data, commandType: CommandType.StoredProcedure))
                {
                    string s_Status = data.Get<string>("@p_error");
                    // The returned ErrorModelcs carries Status_Message only when p_error is
                    // non-null. Otherwise it is returned as freshly constructed, which callers
                    // treat as the success case.
                    if (s_Status != null)
                    {
                        ErrorMsg.Status_Message = s_Status;
                    }
                    else
                    {
                    }
                    return ErrorMsg;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches other-charge rates and door-delivery rates for one consignment context in a
        /// single procedure call, returning both lists together or the error.
        /// </summary>
        public EwayBillOtherChargesList GetOtherCharges(EwayBillOtherChargesRequestVM requestVM)
        {
            try
            {
                List<EwayBillOtherChargesRate> billOtherChargesRates = null;
                List<EwayBillOtherChargesDlyRate> billOtherChargesDlyRates = null;
                EwayBillOtherChargesList billOtherChargesRateList = new EwayBillOtherChargesList();
                ErrorModelcs ErrorMsg = new ErrorModelcs();
                var data = new Dapper.Oracle.OracleDynamicParameters();
                data.Add(":Payment_At", requestVM.PaymentAt, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":bkg_brn", requestVM.BookingBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":dly_brn", requestVM.DlyBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":cnor_code", requestVM.CnorCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":basis", requestVM.Basis, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":cnee_code", requestVM.CneeCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":segment", requestVM.Segment, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":door_dly", requestVM.DoorDly, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":cnsdate", requestVM.CnsDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Weight and distance values go in as Double, while the remaining criteria,
                // including the date, go in as strings.
                data.Add(":ACTWT", requestVM.ActualWeight, OracleMappingType.Double, ParameterDirection.Input);
                data.Add(":DDLY_KM", requestVM.DoorDlyKm, OracleMappingType.Double, ParameterDirection.Input);
                data.Add(":DCLY_KM", requestVM.DCLY_KM, OracleMappingType.Double, ParameterDirection.Input);
                data.Add(":p_RATE", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                data.Add(":p_DDLYRATE", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                data.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string quy = "CP_CNSENTRY_PKG.cp_otherchrg_rate";
                using (var multi = DbConnection.QueryMultiple(quy, data, commandType: CommandType.StoredProcedure))
                {
                    string s_Status = data.Get<string>("@p_error");
                    if (s_Status != null)
                    {
                        ErrorMsg.Status_Message = s_Status;
                        billOtherChargesRateList.Error = ErrorMsg;
                    }
                    else
                    {
                        // Cursors come back as result sets in the order their parameters were
                        // declared: p_RATE first, then p_DDLYRATE. These two Read calls must keep
                        // that order, or each list would be mapped from the wrong cursor.
                        billOtherChargesRates = multi.Read<EwayBillOtherChargesRate>(buffered: true).ToList();
                        billOtherChargesDlyRates = multi.Read<EwayBillOtherChargesDlyRate>(buffered: true).ToList();
                        billOtherChargesRateList.billOtherChargesRates = billOtherChargesRates;
                        billOtherChargesRateList.billOtherChargesDlyRates = billOtherChargesDlyRates;
                    }

                    return billOtherChargesRateList;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches customer weight rows for a branch and customer code, returning early with only
        /// Error set when the procedure reports a problem.
        /// </summary>
        public EwayBillCutomerWeightList GetCutomerCharges(EwayBillCutomerWeightRequestVM requestVM)
        {
            try
            {
                List<EwayBillCutomerWeight> ewayBillCutomerWeights = null;
                EwayBillCutomerWeightList EwayBillCutomerWeightList = new EwayBillCutomerWeightList();
                ErrorModelcs ErrorMsg = new ErrorModelcs();
                var data = new Dapper.Oracle.OracleDynamicParameters();
                data.Add(":BRN", requestVM.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":CCD", requestVM.CutomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                data.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                data.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string quy = "CP_CNSENTRY_PKG.CP_CUST_WT";
                using (var multi = DbConnection.QueryMultiple(quy, data, commandType: CommandType.StoredProcedure))
                {
                    string s_Status = data.Get<string>("@p_error");
                    if (s_Status != null)
                    {
                        ErrorMsg.Status_Message = s_Status;
                        EwayBillCutomerWeightList.Error = ErrorMsg;
                        return EwayBillCutomerWeightList;
                    }
                    // Reached only when p_error is null; an empty cursor yields an empty list
                    // instead of an error.
                    ewayBillCutomerWeights = multi.Read<EwayBillCutomerWeight>(buffered: true).ToList();
                    EwayBillCutomerWeightList.ewayBillCutomerWeights = ewayBillCutomerWeights;
                    return EwayBillCutomerWeightList;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
