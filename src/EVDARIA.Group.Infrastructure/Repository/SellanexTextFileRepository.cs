/*
 * Fetches rows for a text-file report from stored procedures in one Oracle package through Dapper:
 * one method lists customer codes for a login branch, and the other returns report rows for an
 * option, a date range and a customer code. Both methods build Oracle dynamic parameters made of
 * text inputs, a ref-cursor output and an error-message output. They run the procedure and check
 * the error message before they read the cursor. The returned wrapper gets an ErrorModelcs with
 * code 202 when the procedure reports an error, 201 when the cursor has no rows, or 200 with the
 * rows attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Common.Data;
using System.Data.Common;
using System.Data;
using System.Text.RegularExpressions;

using Dapper.Oracle;
using Dapper;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class SellanexTextFileRepository : BaseRepository<SellanexTextFileDataVM>, ISellanexTextFileRepository
    {
        /// <summary>
        /// Returns customers for the branch in tTFCustomers.LGNBRN; the list on the wrapper stays
        /// null unless the cursor yields at least one row.
        /// </summary>
        public SellanexTextFileDataVM.TTFCustomerDataList GetTTFCustomers(SellanexTextFileRequestVM.TTFCustomers tTFCustomers)
        {
            try
            {
                ErrorModelcs errorMessage = new ErrorModelcs();
                SellanexTextFileDataVM.TTFCustomerDataList _tTFCustomerDatas = new SellanexTextFileDataVM.TTFCustomerDataList();
                List<SellanexTextFileDataVM.TTFCustomerData> _tTFCustomerData = null;


                var oracleDbDynamicParameters = new OracleDynamicParameters();
                oracleDbDynamicParameters.Add(":LGNBRN", tTFCustomers.LGNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // This ref-cursor output becomes the result grid that queryResult reads after
                // execution.
                oracleDbDynamicParameters.Add(":CUST_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // The size 500 is the buffer length reserved for the error text the procedure may
                // write back.
                oracleDbDynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var queryResult = DbConnection.QueryMultiple("CP_TATATEXTFILE_RPT.GET_CUSTCD", oracleDbDynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                // Output values exist only after the procedure has run, so this read has to follow
                // QueryMultiple.
                var ErrMsg = oracleDbDynamicParameters.Get<string>("@ERRMSG");

                // A non-null message is treated as a procedure failure: the cursor is left unread
                // and only the message is returned with code 202.
                if (ErrMsg != null)
                {
                    errorMessage.Status_Message = ErrMsg;
                    errorMessage.Status_Code = "202";
                    _tTFCustomerDatas.Error = errorMessage;
                }
                else
                {
                    // Passing true buffers every row into memory, so the list is complete before
                    // the reader is released.
                    _tTFCustomerData = queryResult.Read<SellanexTextFileDataVM.TTFCustomerData>(true).ToList();

                    // For example, a branch with no customers gives an empty list, code 201 and a
                    // null tTFCustomerDatas.
                    if (_tTFCustomerData.Count == 0)
                    {
                        errorMessage.Status_Message = "No Data Found !";
                        errorMessage.Status_Code = "201";
                    }
                    else
                    {
                        errorMessage.Status_Message = "SUCCESS";
                        errorMessage.Status_Code = "200";
                        _tTFCustomerDatas.tTFCustomerDatas = _tTFCustomerData;
                    }
                    _tTFCustomerDatas.Error = errorMessage;
                }

                return _tTFCustomerDatas;
            }
            catch (Exception)
            {
                // A bare throw passes the exception on to the caller with its original stack
                // trace.
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as GetTTFCustomers, with four text inputs instead of one and the
        /// rows read from RPT_CUR.
        /// </summary>
        public SellanexTextFileDataVM.TTFShowDataList ShowTTFData(SellanexTextFileRequestVM.TTFShow tTFShow)
        {
            try
            {
                ErrorModelcs errorMessage = new ErrorModelcs();
                SellanexTextFileDataVM.TTFShowDataList _tTFShowDatas = new SellanexTextFileDataVM.TTFShowDataList();
                List<SellanexTextFileDataVM.TTFShowData> _tTFShowData = null;


                var oracleDbDynamicParameters = new OracleDynamicParameters();
                oracleDbDynamicParameters.Add(":RDOPT", tTFShow.RDOPT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // FDATE and TDATE are bound as Varchar2, so they reach the procedure as text, not
                // as date values.
                oracleDbDynamicParameters.Add(":FDATE", tTFShow.FDATE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDbDynamicParameters.Add(":TDATE", tTFShow.TDATE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDbDynamicParameters.Add(":CUSTCD", tTFShow.CUSTCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDbDynamicParameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDbDynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var queryResult = DbConnection.QueryMultiple("CP_TATATEXTFILE_RPT.BTN_SHOW", oracleDbDynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                var ErrMsg = oracleDbDynamicParameters.Get<string>("@ERRMSG");

                // The error branch also sets Error before the return, so callers always get a
                // status, even when no rows were read.
                if (ErrMsg != null)
                {
                    errorMessage.Status_Message = ErrMsg;
                    errorMessage.Status_Code = "202";
                    _tTFShowDatas.Error = errorMessage;
                }
                else
                {
                    _tTFShowData = queryResult.Read<SellanexTextFileDataVM.TTFShowData>(true).ToList();

                    if (_tTFShowData.Count == 0)
                    {
                        errorMessage.Status_Message = "No Data Found !";
                        errorMessage.Status_Code = "201";
                    }
                    else
                    {
                        errorMessage.Status_Message = "SUCCESS";
                        errorMessage.Status_Code = "200";
                        // The rows are attached only in the 200 case, so callers should check
                        // Status_Code before they use tTFShowDatas.
                        _tTFShowDatas.tTFShowDatas = _tTFShowData;
                    }
                    _tTFShowDatas.Error = errorMessage;
                }

                return _tTFShowDatas;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
