/*
 * Wraps Oracle package procedures, plus one plain insert, for the e-way bill repository using
 * Dapper on the shared DbConnection. The calls cover a good-code bypass lookup, a customer mobile
 * and email check, saving and verifying a customer OTP, SMS logging and a credit-policy check.
 * Each procedure call declares a P_DATA ref cursor and a p_error text output, runs the procedure,
 * then reads p_error. Non-null p_error text becomes the Status_Message of an ErrorModelcs, and
 * otherwise the cursor rows, if any are read, are mapped into the result.
 */
using System;
using System.Linq;
using Dapper;
using Dapper.Oracle;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.AppCode;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Collections.Generic;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillGoodCodePassVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EWayBillRepository : BaseRepository<EWayBillVM>, IEWayBillRepository
    {
        /// <summary>
        /// Fetches the bypass rows for one document number. When the procedure reports an error,
        /// only Error is set on the result and the list property is left unassigned, so callers
        /// should check Error before reading the list.
        /// </summary>
        public EwayBillGoodCodePassList EwayBillGoodCodePass(EwayBillGoodCodePassRequestVM requestVM)
        {
            try
            {
                var getList = new List<EwayBillGoodCodePass>();
                EwayBillGoodCodePassList result = new EwayBillGoodCodePassList();
                ErrorModelcs errormodel = new ErrorModelcs();
                OracleDynamicParameters parms = new OracleDynamicParameters();
                parms.Add(":DOCNO", requestVM.DocumentNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor output is what QueryMultiple exposes as its first grid, which the
                // success branch reads.
                parms.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // An output VARCHAR2 needs an explicit buffer size, and 500 caps the length of the
                // message the procedure can hand back.
                parms.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var srtedureName = "CP_CNSENTRY_PKG.cp_GOOD_CODE_BYPASS";
                var grid = DbConnection.QueryMultiple(srtedureName, param: parms, commandType: CommandType.StoredProcedure);
                var error = parms.Get<string>("@p_error");
                // Success is judged only by p_error being null. Any non-null text, whatever it
                // says, is treated as a failure and the cursor is not read.
                if (error != null)
                {
                    errormodel.Status_Message = error;
                    result.Error = errormodel;
                }
                else
                {
                    // Passing true buffers every row in memory before ToList, so the grid is fully
                    // consumed here.
                    getList = grid.Read<EwayBillGoodCodePass>(true).ToList();
                    result.ewayBillGoodCodePasses = getList;
                }
                return result;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace intact. Nothing is logged or
                // cleaned up on the way out.
                throw;
            }
        }

        /// <summary>
        /// Asks the customer-master package whether the given mobile number and email are
        /// acceptable for this customer. Only p_error decides the outcome. On success the caller
        /// gets a new ErrorModelcs whose Status_Message was never set, and on failure one carrying
        /// the procedure's message.
        /// </summary>
        public ErrorModelcs CheckCustomerMobileEmail(string CustType, string CustCode, string CustBrn, string CustPanNo, string CustMobNo, string CustEmailId, string DivisionCode)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                ErrorModelcs errormodel = new ErrorModelcs();
                OracleDynamicParameters parms = new OracleDynamicParameters();
                // The bind names and their order follow the procedure's signature. Renaming or
                // reordering them here without changing the package breaks the call.
                parms.Add(":CUSTTYPE", CustType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":CUSTCODE", CustCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":CUSTBRN", CustBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":CUST_PAN_NO", CustPanNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":cust_MOB_NO", CustMobNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":cust_emailid", CustEmailId, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parms.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var srtedureName = "CP_CUSTMAST_PKG.cp_CHK_MOB_email";
                var grid = DbConnection.QueryMultiple(srtedureName, param: parms, commandType: CommandType.StoredProcedure);
                var error = parms.Get<string>("@p_error");
                if (error != null)
                {
                    errormodel.Status_Message = error;
                    result = errormodel;

                }
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stores the OTP together with the mobile and email values and their verification flags.
        /// As in the check above, an empty ErrorModelcs means the save went through, and a filled
        /// Status_Message holds the procedure's reason for refusing it.
        /// </summary>
        public ErrorModelcs SaveCustomerMobileOtp(string CustCode, string CustBrn, string CustPanNo, string MobileNo, string MobileVer, string EmailId, string EmailVer, string otp, string DivisionCode)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                ErrorModelcs errormodel = new ErrorModelcs();
                OracleDynamicParameters parms = new OracleDynamicParameters();
                parms.Add(":CUSTCODE", CustCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":CUSTBRN", CustBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":CUST_PANNO", CustPanNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":MOB_NO", MobileNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":MOB_VER", MobileVer, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":EMAILID", EmailId, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":EMAILVER", EmailVer, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":otp", otp, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parms.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var srtedureName = "CP_CUSTMAST_PKG.cp_save_otp";
                var grid = DbConnection.QueryMultiple(srtedureName, param: parms, commandType: CommandType.StoredProcedure);
                var error = parms.Get<string>("@p_error");
                if (error != null)
                {
                    errormodel.Status_Message = error;
                    result = errormodel;
                }
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Verification happens inside the package. This method only relays p_error, so a wrong or
        /// expired OTP, and any other refusal, reaches the caller as a Status_Message and not as an
        /// exception.
        /// </summary>
        public ErrorModelcs VerifyCustomerOtp(string CustCode, string CustBrn, string CustPanNo, string MobileNo, string otp, string DivisionCode)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                ErrorModelcs errormodel = new ErrorModelcs();
                OracleDynamicParameters parms = new OracleDynamicParameters();
                parms.Add(":CUSTCODE", CustCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":CUSTBRN", CustBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":CUST_PANNO", CustPanNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":MOB_NO", MobileNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":otp", otp, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parms.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var srtedureName = "CP_CUSTMAST_PKG.cp_VERIFY_otp";
                var grid = DbConnection.QueryMultiple(srtedureName, param: parms, commandType: CommandType.StoredProcedure);
                var error = parms.Get<string>("@p_error");
                if (error != null)
                {
                    errormodel.Status_Message = error;
                    result = errormodel;
                }
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes one SMS log row with a plain text command and not a procedure, so there is no
        /// p_error to inspect.
        /// </summary>
        public ErrorModelcs SaveSmsLog(string SmsMessage, string ReciverNo, string AudBranch, string AudUser, string Status, string DivisionCode)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                OracleDynamicParameters parms = new OracleDynamicParameters();
                parms.Add(":SMS_MESS", SmsMessage, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":RECIEVERNO", ReciverNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":AUD_BRANCH", AudBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":AUD_USER", AudUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":STATUS", Status, OracleMappingType.Varchar2, ParameterDirection.Input);
                // SEND_TIME comes from the database sysdate, so the logged time follows the
                // database server's clock and not the application host's.
                var textQuery = @"insert into evdaria_sms_log(SMS_MESS, RECIEVERNO, SEND_TIME, AUD_BRANCH, AUD_USER, STATUS) values(:SMS_MESS,:RECIEVERNO,sysdate,:AUD_BRANCH,:AUD_USER, :STATUS)";
                var grid = DbConnection.QueryMultiple(textQuery, param: parms, commandType: CommandType.Text);
                // SUCCESS is set unconditionally once the insert returns. A failed insert never
                // reaches this line because the exception propagates instead.
                result.Status_Message = "SUCCESS";
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the first cursor row mapped to CreditPolicyApp, with Error attached when the
        /// procedure reports one. On success the result can be null if the cursor returned no rows,
        /// so callers must handle null as well as a set Error.
        /// </summary>
        public CreditPolicyApp ChkCreditPolicyApp(CreditPolicyReq requestVM)
        {
            try
            {
                CreditPolicyApp result = null;
                ErrorModelcs errormodel = new ErrorModelcs();
                OracleDynamicParameters parms = new OracleDynamicParameters();
                parms.Add(":CUSTCODE", requestVM.CustCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":CUST_BRN", requestVM.CustBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parms.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parms.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var srtedureName = "CP_CNSENTRY_PKG.cp_chk_credit_app";
                // QueryFirstOrDefault reads only the first row of the ref cursor and yields null
                // when it is empty. Any further rows are ignored.
                var gResult = DbConnection.QueryFirstOrDefault<CreditPolicyApp>(srtedureName, param: parms, commandType: CommandType.StoredProcedure);
                var error = parms.Get<string>("@p_error");
                if (error != null)
                {
                    errormodel.Status_Message = error;
                    // Guarantees there is an object to attach Error to. For example, if the
                    // procedure sets p_error and returns no row, gResult is null and a fresh empty
                    // CreditPolicyApp carries the error. If it returned a row as well, that row is
                    // kept with Error added.
                    result = gResult ?? new CreditPolicyApp();
                    result.Error = errormodel;

                }
                else
                {
                    // No new instance is created here, so an empty cursor on success passes null
                    // straight through to the caller.
                    result = gResult;
                }
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
    }
}
