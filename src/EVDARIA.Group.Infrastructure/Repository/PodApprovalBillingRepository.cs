/*
 * Runs Oracle stored procedures named with the CP_POD_APPRVL prefix through Dapper and
 * Dapper.Oracle. It covers four steps: listing PODs by filter, listing rows for a grid, approving
 * or rejecting a batch of consignments, and fetching rows by branch for mail. Each method builds
 * OracleDynamicParameters, executes with QueryMultiple on the inherited DbConnection, then reads
 * the MSG output parameter. A non-null MSG becomes the error result. Otherwise the list methods
 * read the P_DATA ref cursor and turn an empty result into a "No Data Found" error. Approve and
 * reject return only an ErrorModelcs whose Status_Message stays null on success.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PodApprovalBillingGetPODVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PodApprovalBillingPodRowBoundVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PodApprovalBillingSendMailVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Every method uses the DbConnection supplied by BaseRepository and keeps no state of its own
    /// between calls, so calls do not depend on each other's order.
    /// </summary>
    public class PodApprovalBillingRepository : BaseRepository<ErrorModelcs>, IPodApprovalBillingRepository
    {
        /// <summary>
        /// Sends six string filters as inputs and gets back a ref cursor plus a message of up to
        /// 500 characters; the response carries either the rows or an error, never both.
        /// </summary>
        public PodApprovalBillingGetPODList PodApprovalBillingGetPODList(PodApprovalBillingGetPODRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs objectError = new ErrorModelcs();
                PodApprovalBillingGetPODList responseData = new PodApprovalBillingGetPODList();
                List<PodApprovalBillingGetPOD> res = null;
                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CNTR", inputParameter.Cntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_BRN", inputParameter.Branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_SEGMNT", inputParameter.Segment, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":LGNUSR", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":POD_ST", inputParameter.PODStatus, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor output is what the GridReader from QueryMultiple later reads as
                // the result set.
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500 );

                string procname = "CP_POD_APPRVL.GET_POD";
                // The grid is only read in the success branch, so when MSG is set the cursor is
                // left unread.
                var grid = DbConnection.QueryMultiple(procname, param, commandType: CommandType.StoredProcedure);

                var msg = param.Get<string>("@MSG");
                // Any non-null message is treated as a failure, whatever its text, and the rows
                // are skipped.
                if(msg != null)
                {
                    objectError.Status_Message = msg;
                    responseData.Error = objectError;
                }
                else
                {
                    res = grid.Read<PodApprovalBillingGetPOD>().ToList();
                    // An empty cursor is reported through the same Error field as a procedure
                    // message, so callers only check Error; the list property is then left
                    // unassigned.
                    if (res.Count == 0)
                    {
                        objectError.Status_Message = "No Data Found";
                        responseData.Error = objectError;
                    }
                    else
                    {
                        responseData.podApprovalBillingGetPODs = res;
                    }
                }
                
                return responseData;
            }
            catch (Exception){ throw; }
        }


        /// <summary>
        /// Approves a batch of consignments in one procedure call and reports only the outcome
        /// message; no rows come back.
        /// </summary>
        public ErrorModelcs PodApprovalBillingPodApprove(PodApprovalBillingPodApproveRequestVM inputParameter)
        {
            try
            {
                // The arrays start null, so an empty or null list still calls the procedure,
                // passing null collections.
                string[] V_CNSNO = null, V_CNSDT = null, V_CNSBRN = null;
                if(inputParameter.podApprovalBillingPodApproves != null && inputParameter.podApprovalBillingPodApproves.Count > 0)
                {
                    // All three arrays are projected from the same list in the same order, so
                    // index i in each belongs to one consignment; two items give three arrays of
                    // length 2.
                    V_CNSNO = inputParameter.podApprovalBillingPodApproves.Select(s => s.CnsNo).ToArray();
                    V_CNSDT = inputParameter.podApprovalBillingPodApproves.Select(s => s.CnsDate).ToArray();
                    V_CNSBRN = inputParameter.podApprovalBillingPodApproves.Select(s => s.CnsBranch).ToArray();
                }
                ErrorModelcs objectError = new ErrorModelcs();
                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":LGNUSR", inputParameter.LoginuUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Binding as PLSQLAssociativeArray passes each whole array as one collection
                // parameter instead of running the procedure once per element.
                param.Add(":V_CNSNO", V_CNSNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_CNSDT", V_CNSDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_CNSBRN", V_CNSBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procname = "CP_POD_APPRVL.BTN_APPROVE";
                // The returned grid is never read here because the procedure declares no cursor
                // output; only MSG matters.
                var grid = DbConnection.QueryMultiple(procname, param, commandType: CommandType.StoredProcedure);
                
                var msg = param.Get<string>("@MSG");
                if (msg != null)
                {
                   objectError.Status_Message = msg;
                }
                // The same ErrorModelcs is returned on success and on failure, so a null
                // Status_Message is the success signal.
                return objectError;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Lists rows with no filter bound: only the P_DATA cursor and MSG outputs are declared,
        /// and the input model is not used.
        /// </summary>
        public PodApprovalBillingPodRowBoundList PodApprovalBillingPodRowBoundList(PodApprovalBillingPodRowBoundRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs objectError = new ErrorModelcs();
                PodApprovalBillingPodRowBoundList responseData = new PodApprovalBillingPodRowBoundList();
                List<PodApprovalBillingPodRowBound> res = null;
                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procname = "CP_POD_APPRVL.DG_POD";
                var grid = DbConnection.QueryMultiple(procname, param, commandType: CommandType.StoredProcedure);

                // Same rule as the POD list: a message means failure, and the cursor is read only
                // when it is null.
                var msg = param.Get<string>("@MSG");
                if (msg != null)
                {
                    objectError.Status_Message = msg;
                    responseData.Error = objectError;
                }
                else
                {
                    res = grid.Read<PodApprovalBillingPodRowBound>().ToList();
                    // No rows is turned into the "No Data Found" error instead of an empty list.
                    if (res.Count == 0)
                    {
                        objectError.Status_Message = "No Data Found";
                        responseData.Error = objectError;
                    }
                    else
                    {
                        responseData.podApprovalBillingPodRowBounds = res;
                    }
                }
                return responseData;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Rejects a batch of consignments like the approve method, but it also sends a single
        /// reason string that applies to every consignment in the batch.
        /// </summary>
        public ErrorModelcs PodApprovalBillingReject(PodApprovalBillingRejectRequestVM inputParameter)
        {
            try
            {
                string[] V_CNSNO = null, V_CNSDT = null, V_CNSBRN = null;
                // Arrays stay null for a null or empty list, so the procedure is still called with
                // null collections.
                if (inputParameter.podApprovalBillingRejects != null && inputParameter.podApprovalBillingRejects.Count > 0)
                {
                    V_CNSNO = inputParameter.podApprovalBillingRejects.Select(s => s.CnsNo).ToArray();
                    V_CNSDT = inputParameter.podApprovalBillingRejects.Select(s => s.CnsDate).ToArray();
                    // Branch values come from CnsBranchCode here, while the approve request
                    // supplies them through CnsBranch.
                    V_CNSBRN = inputParameter.podApprovalBillingRejects.Select(s => s.CnsBranchCode).ToArray();
                }
                ErrorModelcs objectError = new ErrorModelcs();
                OracleDynamicParameters param = new OracleDynamicParameters();
                // V_RSN is a single scalar, unlike the consignment fields, which travel as arrays.
                param.Add(":V_RSN", inputParameter.Resion, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":LGNUSR", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CNSNO", V_CNSNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_CNSDT", V_CNSDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_CNSBRN", V_CNSBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procname = "CP_POD_APPRVL.BTN_REJECT";
                // The grid is discarded; the outcome is carried only by MSG.
                var grid = DbConnection.QueryMultiple(procname, param, commandType: CommandType.StoredProcedure);

                var msg = param.Get<string>("@MSG");
                if (msg != null)
                {
                    objectError.Status_Message = msg;
                }
                // A null Status_Message means the reject succeeded.
                return objectError;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Fetches rows for one branch code and follows the same pattern as the other list methods:
        /// a message means failure, otherwise the cursor is read.
        /// </summary>
        public PodApprovalBillingSendMailList PodApprovalBillingSendMail(PodApprovalBillingSendMailRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs objectError = new ErrorModelcs();
                PodApprovalBillingSendMailList responseData = new PodApprovalBillingSendMailList();
                List<PodApprovalBillingSendMail> res = null;
                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":V_CNSBRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procname = "CP_POD_APPRVL.SEND_MAIL";
                var grid = DbConnection.QueryMultiple(procname, param, commandType: CommandType.StoredProcedure);

                // The message is checked before the cursor, so a procedure that sets MSG and also
                // opens rows returns only the error.
                var msg = param.Get<string>("@MSG");
                if (msg != null)
                {
                    objectError.Status_Message = msg;
                    responseData.Error = objectError;
                }
                else
                {
                    res = grid.Read<PodApprovalBillingSendMail>().ToList();
                    // An empty cursor becomes the "No Data Found" error, and the mail list stays
                    // unassigned.
                    if (res.Count == 0)
                    {
                        objectError.Status_Message = "No Data Found";
                        responseData.Error = objectError;
                    }
                    else
                    {
                        responseData.podApprovalBillingSendMails = res;
                    }
                }
                // Exactly one of Error or podApprovalBillingSendMails is set on the returned
                // object.
                return responseData;
            }
            catch (Exception) { throw; }
        }
    }
}
