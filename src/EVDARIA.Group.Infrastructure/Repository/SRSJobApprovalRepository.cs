/*
 * Calls stored procedures in one Oracle package through Dapper and shapes their results into
 * response objects that carry a status code and message. Every read method follows the same path:
 * it binds its inputs, one or two ref-cursor outputs and a 500-character ERRMSG output, runs the
 * procedure through QueryMultiple on the inherited DbConnection, and checks ERRMSG before reading
 * any rows. A non-null ERRMSG gives status 202, no rows gives 201, and rows give 200 with the
 * mapped list attached. The save method instead sends the detail lines as parallel PL/SQL
 * associative arrays and reports 200 or 404 from its MSG output. The methods share only the
 * connection, and none of them needs another to have run first.
 */
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.SRSJobApprovalDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Exposes each package procedure as one method; the connection comes from the base repository,
    /// so this class holds no state of its own between calls.
    /// </summary>
    public class SRSJobApprovalRepository : BaseRepository<SRSJobApprovalDataVM>, ISRSJobApprovalRepository
    {

        /// <summary>
        /// Reads the cost rows for one LRYNO value from GET_APPV_COST and wraps them in a list
        /// object whose Error member always carries the outcome, even on success.
        /// </summary>
        public SRSJobAppCostDataList GetSRSJobAppCost(SRSJobAppCost sRSJobAppCost)
        {
            try
            {

                // The same ErrorModelcs instance is filled on every path and attached to the
                // result, so callers test Status_Code rather than checking for a null list.
                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppCostDataList _data = new SRSJobAppCostDataList();
                List<SRSJobAppCostData> dtl = null;

                // Inputs, outputs and cursors are bound by name in the order the procedure
                // declares them, and the Oracle mapping types fix how each value is sent.
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":LRYNO", sRSJobAppCost.LRYNO, OracleMappingType.Varchar2,System.Data.ParameterDirection.Input);
                // The ref cursor is an output parameter, and its rows come back as the first
                // result grid of QueryMultiple rather than as a parameter value.
                parameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // The 500 is the buffer size for the returned message; a message longer than that
                // will not fit the bound parameter.
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                // QueryMultiple is used because the rows arrive through a cursor grid while the
                // status text arrives through an output parameter, and both are needed from one
                // call.
                var resultMulti = DbConnection.QueryMultiple("CP_SRS_JOB_APPRVL.GET_APPV_COST", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // The output message is read right after execution, before any grid is consumed,
                // so the decision to read rows depends only on this value.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                // Any non-null message counts as a procedure-reported failure, and in that case
                // the cursor is never read.
                if (chkmsg != null)
                {
                    // The grid reader is disposed on this early return because its rows are never
                    // going to be read.
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // Passing true buffers the grid, so ToList materialises every row immediately
                    // and maps columns to SRSJobAppCostData properties by name.
                    dtl = resultMulti.Read<SRSJobAppCostData>(true).ToList();

                    // An empty cursor is a distinct outcome: status 201 is returned and the data
                    // list is left unassigned, so only status 200 guarantees a populated list.
                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppCostDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                // The rethrow keeps the original stack trace, so database and mapping exceptions
                // reach the caller as they are, without a status object.
                throw;
            }
        }

        /// <summary>
        /// Reads document rows from GET_DOC using four identifying inputs, with the same
        /// 202/201/200 outcome rules as the other read methods.
        /// </summary>
        public SRSJobAppDocDataList GetSRSJobAppDoc(SRSJobAppDoc sRSJobAppDoc)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppDocDataList _data = new SRSJobAppDocDataList();
                List<SRSJobAppDocData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // DIV_CODE is bound as Int32 here, while the region lookup binds its division code
                // as Varchar2, so the request model type must match each binding.
                parameters.Add(":DIV_CODE", sRSJobAppDoc.DIV_CODE, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                parameters.Add(":FLTBRN", sRSJobAppDoc.FLTBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":DOCNO", sRSJobAppDoc.DOCNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The document date is bound as text rather than as a date type, so its string
                // form has to be one the procedure accepts.
                parameters.Add(":DOCDT", sRSJobAppDoc.DOCDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":DOC_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("CP_SRS_JOB_APPRVL.GET_DOC", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // A returned message short-circuits the method before DOC_CUR is read.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // Rows map to SRSJobAppDocData by column name; a column with no matching
                    // property is ignored by Dapper's default mapping.
                    dtl = resultMulti.Read<SRSJobAppDocData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppDocDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the fleet branches available to a login branch via GET_FLTBRN, with a single
        /// LGNBRN input and one BRN_CUR cursor.
        /// </summary>
        public SRSJobAppFleetBranchDataList GetSRSJobAppFleetBranch(SRSJobAppFleetBranch sRSJobAppFleetBranch)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppFleetBranchDataList _data = new SRSJobAppFleetBranchDataList();
                List<SRSJobAppFleetBranchData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":LGNBRN", sRSJobAppFleetBranch.LGNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":BRN_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("CP_SRS_JOB_APPRVL.GET_FLTBRN", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // For example, if the procedure sets ERRMSG to a text, the caller gets that text
                // with status 202 and no branch list at all.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // Mapping is buffered, so the connection is finished with this grid before the
                    // status is chosen.
                    dtl = resultMulti.Read<SRSJobAppFleetBranchData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppFleetBranchDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads vehicle details via GET_FLTDTL; RTYPE is passed through unchanged and is
        /// interpreted only by the procedure.
        /// </summary>
        public SRSJobAppFleetDetailDataList GetSRSJobAppFleetDetails(SRSJobAppFleetDetail sRSJobAppFleetDetail)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppFleetDetailDataList _data = new SRSJobAppFleetDetailDataList();
                List<SRSJobAppFleetDetailData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // All four inputs are Varchar2, so job numbers and branch codes are sent as
                // strings even when they look numeric.
                parameters.Add(":RTYPE", sRSJobAppFleetDetail.RTYPE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":LGNBRN", sRSJobAppFleetDetail.LGNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":JOBNO", sRSJobAppFleetDetail.JOBNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":JOB_BRN", sRSJobAppFleetDetail.JOB_BRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":VEH_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("CP_SRS_JOB_APPRVL.GET_FLTDTL", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // The message check happens before VEH_CUR is consumed, as in every read method
                // here.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // The vehicle rows are read only when no message came back.
                    dtl = resultMulti.Read<SRSJobAppFleetDetailData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppFleetDetailDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the job-group rows for one job number and date via GET_JOBGRP.
        /// </summary>
        public SRSJobAppItemDetailDataList GetSRSJobAppItemDetail(SRSJobAppItemDetails sRSJobAppItemDetails)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppItemDetailDataList _data = new SRSJobAppItemDetailDataList();
                List<SRSJobAppItemDetailData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":JOBNO", sRSJobAppItemDetails.JOBNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The job date is bound as Varchar2, so any date formatting happens before this
                // call.
                parameters.Add(":JOBDT", sRSJobAppItemDetails.JOBDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":JOBGRP_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("CP_SRS_JOB_APPRVL.GET_JOBGRP", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                var chkmsg = parameters.Get<string>("@ERRMSG");
                // A non-null message returns at once with status 202, and JOBGRP_CUR is never
                // read.
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // Buffered read of the single JOBGRP_CUR grid into SRSJobAppItemDetailData
                    // objects.
                    dtl = resultMulti.Read<SRSJobAppItemDetailData>(true).ToList();

                    // Zero rows sets status 201 without touching the list; the assignment of Error
                    // below covers both branches.
                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.sRSJobAppItemDetailDatas = dtl;

                    }
                    // Error is attached once here after either branch, which gives the same result
                    // as the per-branch assignments in the other methods.
                    _data.Error = _error;
                }
                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads job details via GET_JOBDTL; PUSER passes the acting user to the procedure along
        /// with the job keys.
        /// </summary>
        public SRSJobAppJobDetailDataList GetSRSJobAppJobDetails(SRSJobAppJobDetail sRSJobAppJobDetail)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppJobDetailDataList _data = new SRSJobAppJobDetailDataList();
                List<SRSJobAppJobDetailData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":RTYPE", sRSJobAppJobDetail.RTYPE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":JOBNO", sRSJobAppJobDetail.JOBNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":JOB_BRN", sRSJobAppJobDetail.JOB_BRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The user value is bound as plain Varchar2 input and is not checked here, so an
                // empty or null user reaches the procedure as it is.
                parameters.Add(":PUSER", sRSJobAppJobDetail.PUSER, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":JOB_DTL_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("CP_SRS_JOB_APPRVL.GET_JOBDTL", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // The message is read before JOB_DTL_CUR, so a reported failure never maps any job
                // rows.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // Each row becomes one SRSJobAppJobDetailData; a successful result with one
                    // row still returns a one-element list.
                    dtl = resultMulti.Read<SRSJobAppJobDetailData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppJobDetailDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads history rows keyed by LRYNO via GET_JOBHIS, the same key that the cost lookup
        /// uses.
        /// </summary>
        public SRSJobAppJobHistoryDataList GetSRSJobAppJobHistory(SRSJobAppJobHistory sRSJobAppJobHistory)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppJobHistoryDataList _data = new SRSJobAppJobHistoryDataList();
                List<SRSJobAppJobHistoryData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":LRYNO", sRSJobAppJobHistory.LRYNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":HIS_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("CP_SRS_JOB_APPRVL.GET_JOBHIS", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // As in the cost lookup, a non-null message means status 202 and no rows are read.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // History rows are buffered into a list before the count decides between 201
                    // and 200.
                    dtl = resultMulti.Read<SRSJobAppJobHistoryData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppJobHistoryDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads two independent result sets from GETSRSJOBUPPERLIMIT for one branch code and
        /// returns them side by side in one response.
        /// </summary>
        public SRSJobAppUpperLimitDataList GetSRSJobAppUpperLimit(SRSJobAppUpperLimit sRSJobAppUpperLimit)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppUpperLimitDataList _data = new SRSJobAppUpperLimitDataList();
                // Two lists are kept because the procedure returns two cursors with different row
                // shapes.
                List<SRSJobAppUpperLimit1Data> dtl1 = null;
                List<SRSJobAppUpperLimit2Data> dtl2 = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":BRNCD", sRSJobAppUpperLimit.BRNCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // Cursor order matters: DTL_CUR1 becomes the first grid and DTL_CUR2 the second,
                // and the Read calls below depend on that order.
                parameters.Add(":DTL_CUR1", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":DTL_CUR2", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // The statement after the ERRMSG binding runs the procedure once all four
                // parameters are bound.
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500); var resultMulti = DbConnection.QueryMultiple("CP_SRS_JOB_APPRVL.GETSRSJOBUPPERLIMIT", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    // On a reported failure neither grid is read, so both lists stay null.
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // Grids must be read in sequence, and each grid can be read only once;
                    // swapping these two reads would map each cursor into the other's row type.
                    dtl1 = resultMulti.Read<SRSJobAppUpperLimit1Data>(true).ToList();
                    dtl2 = resultMulti.Read<SRSJobAppUpperLimit2Data>(true).ToList();
                    // Status 201 is set only when both cursors are empty; for example, 0 rows in
                    // the first and 3 in the second still gives status 200.
                    if ((dtl1.Count == 0) && (dtl2.Count == 0))
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";

                    }
                    // Each list is attached only when it has rows, so an empty cursor leaves its
                    // property unassigned even when the overall status is 200.
                    if (dtl1.Count > 0)
                    {
                        _data.sRSJobAppUpperLimit1Datas = dtl1;
                    }
                    if (dtl2.Count > 0)
                    {
                        _data.sRSJobAppUpperLimit2Datas = dtl2;
                    }
                    // The status is attached once after both lists are settled.
                    _data.Error = _error;
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends an approve or reject action, with optional per-line adjustments, to APP_REJ_PROC
        /// and returns only a status object, with no rows.
        /// </summary>
        public ErrorModelcs SaveSRSJobApproveReject(SRSJobAppRejSave sRSJobAppRejSave)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();

                // The arrays start as null so that a request with no detail lines still binds
                // every array parameter, with a null value.
                int[] SRNO = null;
                double[] RMAMT = null;
                double[] RMRATE = null;
                double[] RMQTY = null;
                string[] REMRK = null;
                string[] DTLFLG = null;
                // Arrays are built only when lines exist; a null list and an empty list are
                // handled the same way.
                if ((sRSJobAppRejSave.sRSJobAppRejs != null) && (sRSJobAppRejSave.sRSJobAppRejs.Count > 0))
                {
                    SRNO = sRSJobAppRejSave.sRSJobAppRejs.Select(s => s.SRNO).ToArray();
                    RMAMT = sRSJobAppRejSave.sRSJobAppRejs.Select(s => s.RMAMT).ToArray();
                    RMRATE = sRSJobAppRejSave.sRSJobAppRejs.Select(s => s.RMRATE).ToArray();
                    RMQTY = sRSJobAppRejSave.sRSJobAppRejs.Select(s => s.RMQTY).ToArray();
                    REMRK = sRSJobAppRejSave.sRSJobAppRejs.Select(s => s.REMRK).ToArray();
                    DTLFLG = sRSJobAppRejSave.sRSJobAppRejs.Select(s => s.DTLFLG).ToArray();

                }

                // The header values are scalar Varchar2 inputs bound before the arrays, in the
                // order the procedure's parameters expect.
                parameters.Add(":FLAG", sRSJobAppRejSave.FLAG, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":ROLETYP", sRSJobAppRejSave.ROLETYP, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":USER", sRSJobAppRejSave.USER, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":JOBNO", sRSJobAppRejSave.JOBNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":JOBBRN", sRSJobAppRejSave.JOBBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":JOBDT", sRSJobAppRejSave.JOBDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":LRYNO", sRSJobAppRejSave.LRYNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The long run of nulls skips the optional size, precision and related arguments
                // to reach the collection type, which binds the .NET array as a PL/SQL associative
                // array.
                parameters.Add(":SRNO", SRNO, OracleMappingType.Int32, System.Data.ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                // The amount, rate and quantity arrays are bound as Double, matching the double
                // arrays built above.
                parameters.Add(":RMAMT", RMAMT, OracleMappingType.Double, System.Data.ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":RMRATE", RMRATE, OracleMappingType.Double, System.Data.ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":RMQTY", RMQTY, OracleMappingType.Double, System.Data.ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                // Remarks and detail flags travel as Varchar2 arrays, with one element per line in
                // the same order as SRNO.
                parameters.Add(":REMRK", REMRK, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":DTLFLG", DTLFLG, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                // This procedure reports its outcome through MSG rather than ERRMSG, and the
                // result is read under that name below.
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                string aCommand = "CP_SRS_JOB_APPRVL.APP_REJ_PROC";
                // QueryMultiple is called although no cursor is bound; only the output message is
                // used from the call.
                var resultMulti = DbConnection.QueryMultiple(aCommand, param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                var errmsg = parameters.Get<string>("@MSG");
                // The reader is disposed straight after the message is read, since there is no
                // grid to consume.
                resultMulti.Dispose();

                // A null or empty message means success; any other text is returned to the caller
                // as the failure reason.
                if (errmsg==null || errmsg=="")
                {
                    _error.Status_Message = "SUCCESS";
                    _error.Status_Code = "200";
                }
                else
                {
                    _error.Status_Message = errmsg; 
                    // Failures from this procedure use status 404, not the 202 that the read
                    // methods use for a returned message.
                    _error.Status_Code = "404";
                }

                
                return _error;
            }
            catch (Exception ex)
            {

                // The bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Reads regions for a division and fleet branch via GET_RGN in the same package, with the
        /// usual 202/201/200 outcomes.
        /// </summary>
        public SRSJobAppREGNDataList GetSRSJobAppRegions(SRSJobAppRegion sRSJobAppRegion)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppREGNDataList _data = new SRSJobAppREGNDataList();
                List<SRSJobAppREGNData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // The division code is bound as Varchar2 here, unlike the Int32 binding in the
                // document and image lookups.
                parameters.Add(":DIVCD", sRSJobAppRegion.DIVCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":FLTBRN", sRSJobAppRegion.FLTBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":RGN_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                // The package name is written in lower case; Oracle resolves unquoted identifiers
                // regardless of case.
                var resultMulti = DbConnection.QueryMultiple("cp_srs_job_apprvl.GET_RGN", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // Region rows are read only after the message check has passed.
                    dtl = resultMulti.Read<SRSJobAppREGNData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppREGNDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads controlling entries for one region code via GET_CNTR, so its input is a value of
        /// the kind the region lookup returns.
        /// </summary>
        public SRSJobAppCNTRLDataList GetSRSJobAppControllings(SRSJobAppControlling sRSJobAppControlling)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppCNTRLDataList _data = new SRSJobAppCNTRLDataList();
                List<SRSJobAppCNTRLData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":REGN", sRSJobAppControlling.REGN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":CNTR_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("cp_srs_job_apprvl.GET_CNTR", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // A returned message ends the call with status 202 before CNTR_CUR is read.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // Buffered read of the controlling rows into SRSJobAppCNTRLData.
                    dtl = resultMulti.Read<SRSJobAppCNTRLData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppCNTRLDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads item descriptions for one job group via GET_ITEMDESC.
        /// </summary>
        public SRSJobAppItemDescDataList GetSRSJobAppItemDesc(SRSJobAppItemDesc sRSJobAppItemDesc)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppItemDescDataList _data = new SRSJobAppItemDescDataList();
                List<SRSJobAppItemDescData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":JOBGRP", sRSJobAppItemDesc.JOBGRP, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":ITEMDESC_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("cp_srs_job_apprvl.GET_ITEMDESC", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // The message check runs before ITEMDESC_CUR is consumed, and a non-null value
                // means status 202.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // Item description rows map to SRSJobAppItemDescData by column name.
                    dtl = resultMulti.Read<SRSJobAppItemDescData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppItemDescDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads rates for one item code via GET_RATE; FLAG is passed through unchanged, and its
        /// meaning lies with the procedure.
        /// </summary>
        public SRSJobAppRateDataList GetSRSJobAppRate(SRSJobAppRate sRSJobAppRate)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppRateDataList _data = new SRSJobAppRateDataList();
                List<SRSJobAppRateData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":ITMCD", sRSJobAppRate.ITMCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":FLAG", sRSJobAppRate.FLAG, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":RATE_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("cp_srs_job_apprvl.GET_RATE", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // A non-null message means status 202 and no rate rows.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // When rows come back, the whole list is attached with status 200, and an
                    // empty cursor gives status 201 with no list.
                    dtl = resultMulti.Read<SRSJobAppRateData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppRateDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads image URL rows for one document, identified by company, division, type, number,
        /// branch and date, via IMAGE_URL.
        /// </summary>
        public SRSJobAppImgUrlDataList GetSRSJobAppImgUrl(SRSJobAppImgUrl sRSJobAppImgUrl)
        {
            try
            {

                ErrorModelcs _error = new ErrorModelcs();
                SRSJobAppImgUrlDataList _data = new SRSJobAppImgUrlDataList();
                List<SRSJobAppImgUrlData> dtl = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // The company and division codes are bound as Int32, while the document fields,
                // including the date, are bound as Varchar2.
                parameters.Add(":COMPCODE", sRSJobAppImgUrl.COMPCODE, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                parameters.Add(":DIVCD", sRSJobAppImgUrl.DIVCD, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                parameters.Add(":DOCTYP", sRSJobAppImgUrl.DOCTYP, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":DOCNO", sRSJobAppImgUrl.DOCNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":DOCBRN", sRSJobAppImgUrl.DOCBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":DOCDT", sRSJobAppImgUrl.DOCDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":URL_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var resultMulti = DbConnection.QueryMultiple("cp_srs_job_apprvl.IMAGE_URL", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // The message is read before URL_CUR, and a non-null value returns status 202 with
                // no URL list.
                var chkmsg = parameters.Get<string>("@ERRMSG");
                if (chkmsg != null)
                {
                    resultMulti.Dispose();
                    _error.Status_Message = chkmsg;
                    _error.Status_Code = "202";
                    _data.Error = _error;
                    return _data;
                }
                else
                {
                    // URL rows are buffered into SRSJobAppImgUrlData, and their count then decides
                    // between status 201 and 200.
                    dtl = resultMulti.Read<SRSJobAppImgUrlData>(true).ToList();

                    if (dtl.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _error.Status_Code = "201";
                        _data.Error = _error;
                    }
                    else
                    {
                        _error.Status_Message = "SUCCESS";
                        _error.Status_Code = "200";
                        _data.Error = _error;
                        _data.sRSJobAppImgUrlDatas = dtl;

                    }
                }



                return _data;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
