/*
 * Runs six stored procedures of the Oracle package cp_loadtally_rpt and maps what they return into
 * result containers. Each public method follows the same path: bind the request's values as
 * Varchar2 inputs, declare ref cursor outputs and an ERRMSG output of up to 500 characters, call
 * DbConnection.QueryMultiple, and check ERRMSG before reading any cursor. When ERRMSG is set, the
 * container gets only an ErrorModelcs carrying that message, plus any flag output. Otherwise its
 * lists are filled from the cursors in the order they were declared. The methods share no state
 * beyond the base class's DbConnection and can be called in any order.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportCustCodeChangeVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportMenifestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportMis1VM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportLoadDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportMis2VM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportExcelDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Every method returns a container that signals failure through its Error property rather than
    /// by throwing, so callers must check Error before using the lists.
    /// </summary>
    public class LoadTallyReportRepository : BaseRepository<ErrorModelcs>, ILoadTallyReportRepository
    {
        /// <summary>
        /// get the LoadTallyReportCustCodeChange Details 
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public LoadTallyReportCustCodeChangeList LoadTallyReportCustCodeChangeList(LoadTallyReportCustCodeChangeRequestVM inputParameter)
        {
            try
            {
                // Created before the call so the same object is returned on both the error and the
                // success path.
                var content = new LoadTallyReportCustCodeChangeList();
                var res = new List<LoadTallyReportCustCodeChangePkp>();
                var res1 = new List<LoadTallyReportCustCodeChangeShipTo>();
                ErrorModelcs outdata = new ErrorModelcs();
                var param = new OracleDynamicParameters();
                // The customer code is the procedure's only input; it is passed through as a
                // string with no check for null or empty here.
                param.Add(":CUSTCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // With ODP.NET, QueryMultiple returns the ref cursor outputs as result sets in the
                // order they are declared, so PKP_CUR comes first and SHIPTO_CUR second, and the
                // Read calls below must follow that order.
                param.Add(":PKP_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":SHIPTO_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // The output needs an explicit size because Oracle needs a buffer length for a
                // Varchar2 output; a message longer than 500 characters will not fit.
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                using (SqlMapper.GridReader multi = DbConnection.QueryMultiple("cp_loadtally_rpt.CUSTCD_SELECTEDINDEXCHANGED", param, null, null, CommandType.StoredProcedure))
                {
                    // Output values are read straight after the procedure has run, before any
                    // cursor is consumed; only a null message is treated as success.
                    var errMsg = param.Get<string>("@ERRMSG");
                    if (errMsg != null)
                    {
                        outdata.Status_Message = errMsg;
                        // On this path the cursors are never read and the container's lists are
                        // left as its constructor set them.
                        content.Error = outdata;
                    }
                    else
                    {
                        // buffered: true pulls every row into memory before ToList, so the grid
                        // holds no open reader for the first cursor when the second is read.
                        res = multi.Read<LoadTallyReportCustCodeChangePkp>(buffered: true).ToList();
                        res1 = multi.Read<LoadTallyReportCustCodeChangeShipTo>(buffered: true).ToList();
                        content.loadTallyReportCustCodeChangePkps = res;
                        content.loadTallyReportCustCodeChangeShipTos = res1;
                    }
                }

                // The same container is returned whether the procedure reported an error or not.
                return content;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so connection or driver
                // failures reach the caller as exceptions, while ERRMSG only covers errors the
                // procedure reports itself.
                throw;
            }

        }
        /// <summary>
        /// get the LoadTallyReportExcelData details return proceidre 
        /// </summary>
        /// <param name="inputParameter"></param> 
        /// <returns></returns>
        public LoadTallyReportExcelDataList LoadTallyReportExcelDataList(LoadTallyReportExcelDataRequestVM inputParameter)
        {
            try
            {
                var content = new LoadTallyReportExcelDataList();
                var res = new List<LoadTallyReportExcelData>();
                ErrorModelcs outdata = new ErrorModelcs();
                var param = new OracleDynamicParameters();
                // Login branch, customer code and ship-to are bound in the order the procedure
                // expects them; all three go in as plain strings.
                param.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":CUSTCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":SHIPTO", inputParameter.ShipTo, OracleMappingType.Varchar2, ParameterDirection.Input);               
                // DTL_CUR is the only cursor, so exactly one Read follows on success.
                param.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);               
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                using (SqlMapper.GridReader multi = DbConnection.QueryMultiple("cp_loadtally_rpt.BTN_EXCL", param, null, null, CommandType.StoredProcedure))
                {
                    var errMsg = param.Get<string>("@ERRMSG");
                    // Any non-null message, however short, is treated as a failure and the detail
                    // cursor is skipped.
                    if (errMsg != null)
                    {
                        outdata.Status_Message = errMsg;
                        content.Error = outdata;
                    }
                    else
                    {
                        // Rows are mapped to LoadTallyReportExcelData by column name, so a column
                        // the procedure renames ends up as an unset property instead of an error.
                        res = multi.Read<LoadTallyReportExcelData>(buffered: true).ToList();                        
                        content.loadTallyReportExcelDatas = res;
                    }
                }

                return content;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// get the LoadTallyReportLoadData Details 
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public LoadTallyReportLoadDataList LoadTallyReportLoadDataList(LoadTallyReportLoadDataRequestVM inputParameter)
        {
            try
            {
                var content = new LoadTallyReportLoadDataList();
                var res = new List<LoadTallyReportLoadDataBrn>();
                var res1 = new List<LoadTallyReportLoadDataShipTo>();
                var res2 = new List<LoadTallyReportLoadDataPkp>();
                ErrorModelcs outdata = new ErrorModelcs();
                var param = new OracleDynamicParameters();
                param.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":CUSTCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                // FLG is a Varchar2 output, not a ref cursor, so it does not add a result set; the
                // grid still yields BRN_CUR, SHIPTO_CUR and PKP_CUR in that order.
                param.Add(":FLG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                param.Add(":BRN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":SHIPTO_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":PKP_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                using (SqlMapper.GridReader multi = DbConnection.QueryMultiple("cp_loadtally_rpt.PAGE_LAOD", param, null, null, CommandType.StoredProcedure))
                {
                    // The flag is read on both paths, so callers get it even when the procedure
                    // reports an error.
                    var flg = param.Get<string>("@FLG");
                    var errMsg = param.Get<string>("@ERRMSG");
                    if (errMsg != null)
                    {
                        outdata.Status_Message = errMsg;
                        content.Error = outdata;
                        // Unlike the error paths of the single-flag-free methods, this one also
                        // passes the flag back alongside the error.
                        content.Flag = flg;

                    }
                    else
                    {
                        // Three reads in declaration order: branches first, then ship-to rows,
                        // then pickup rows; swapping them would map one cursor's columns onto
                        // another cursor's type.
                        res = multi.Read<LoadTallyReportLoadDataBrn>(buffered: true).ToList();
                        res1 = multi.Read<LoadTallyReportLoadDataShipTo>(buffered: true).ToList();
                        res2 = multi.Read<LoadTallyReportLoadDataPkp>(buffered: true).ToList();
                        content.loadTallyReportLoadDataBrns = res;
                        content.loadTallyReportLoadDataShipTos = res1;
                        content.loadTallyReportLoadDataPkps = res2;
                        // The flag is copied after the lists, so a successful result carries the
                        // lists and the flag together.
                        content.Flag = flg;
                    }
                }

                return content;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// get the LoadTallyReportMenifest Details 
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public LoadTallyReportMenifestList LoadTallyReportMenifestList(LoadTallyReportMenifestRequestVM inputParameter)
        {
            try
            {
                var content = new LoadTallyReportMenifestList();
                var res = new List<LoadTallyReportMenifest>();
                ErrorModelcs outdata = new ErrorModelcs();
                var param = new OracleDynamicParameters();
                param.Add(":CUSTCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Both dates go in as Varchar2 strings with no parsing here, so their format must
                // be one the procedure accepts; FromeDate is the request's own property name.
                param.Add(":FDATE", inputParameter.FromeDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":TDATE", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);                
                // MFNO_CUR is the only cursor, read once below when no error is reported.
                param.Add(":MFNO_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                using (SqlMapper.GridReader multi = DbConnection.QueryMultiple("cp_loadtally_rpt.GET_MENIFESTNO", param, null, null, CommandType.StoredProcedure))
                {
                    var errMsg = param.Get<string>("@ERRMSG");
                    if (errMsg != null)
                    {
                        outdata.Status_Message = errMsg;
                        content.Error = outdata;
                    }
                    else
                    {
                        // An empty cursor gives an empty list, not null, so callers can tell "no
                        // rows" apart from an error.
                        res = multi.Read<LoadTallyReportMenifest>(buffered: true).ToList();                        
                        content.loadTallyReportMenifests = res;
                    }
                }

                return content;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// get the LoadTallyReportMis1 Details 
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public LoadTallyReportMis1List LoadTallyReportMis1List(LoadTallyReportMis1RequestVM inputParameter)
        {
            try
            {
                var content = new LoadTallyReportMis1List();
                var res = new List<LoadTallyReportMis1>();
                ErrorModelcs outdata = new ErrorModelcs();
                var param = new OracleDynamicParameters();
                // Login branch is the only input for this report.
                param.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);               
                param.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // BTN_MIS1 is called with three parameters in total: one input, one cursor and the
                // error message.
                using (SqlMapper.GridReader multi = DbConnection.QueryMultiple("cp_loadtally_rpt.BTN_MIS1", param, null, null, CommandType.StoredProcedure))
                {
                    var errMsg = param.Get<string>("@ERRMSG");
                    if (errMsg != null)
                    {
                        outdata.Status_Message = errMsg;
                        content.Error = outdata;
                    }
                    else
                    {
                        // Rows from DTL_CUR are mapped to LoadTallyReportMis1 and stored only on
                        // the success path.
                        res = multi.Read<LoadTallyReportMis1>(buffered: true).ToList();                        
                        content.loadTallyReportMis1s = res;
                    }
                }

                return content;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// get the LoadTallyReportMis2 Details 
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public LoadTallyReportMis2List LoadTallyReportMis2List(LoadTallyReportMis2RequestVM inputParameter)
        {
            try
            {
                var content = new LoadTallyReportMis2List();
                var res = new List<LoadTallyReportMis2>();
                ErrorModelcs outdata = new ErrorModelcs();
                var param = new OracleDynamicParameters();
                // Six inputs are bound: login branch, branch code, customer code, Puser and the
                // two date strings, all as Varchar2.
                param.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":CUSTCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":PUSER", inputParameter.Puser, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":FDATE", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":TDATE", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);                
                // FLGSTA, like FLG in the load-data method, is a string output and does not shift
                // the order of cursor result sets.
                param.Add(":FLGSTA", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);                
                param.Add(":CMRPT_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                using (SqlMapper.GridReader multi = DbConnection.QueryMultiple("cp_loadtally_rpt.BTN_MIS2", param, null, null, CommandType.StoredProcedure))
                {
                    // FLGSTA is read before ERRMSG and copied onto the container on both branches.
                    var flgSta = param.Get<string>("@FLGSTA");
                    var errMsg = param.Get<string>("@ERRMSG");
                    if (errMsg != null)
                    {
                        outdata.Status_Message = errMsg;
                        content.Error = outdata;
                        // On failure the container carries the error and the status flag but no
                        // rows.
                        content.FlagSta = flgSta;
                    }
                    else
                    {
                        // CMRPT_CUR is the only cursor, so one Read consumes the grid.
                        res = multi.Read<LoadTallyReportMis2>(buffered: true).ToList();
                        content.loadTallyReportMis2s = res;
                        content.FlagSta = flgSta;
                    }
                }

                // The container is returned with FlagSta set on both paths, so callers can inspect
                // it even when Error is set.
                return content;
            }
            catch (Exception)
            {
                // As in the other methods, driver exceptions propagate unchanged to the caller.
                throw;
            }

        }
    }
}
