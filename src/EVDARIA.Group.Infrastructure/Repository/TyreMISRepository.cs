/*
 * Runs report procedures from the Oracle package cp_tyremis_rpt through Dapper and wraps each
 * procedure's ref-cursor rows in a response object that carries an ErrorModelcs status. Every
 * method follows the same path: copy the request's fields into OracleDynamicParameters as Varchar2
 * inputs, add ref-cursor outputs and a 500-character ERRMSG output, run the procedure with
 * QueryMultiple on DbConnection, and read ERRMSG before touching any rows. A non-null ERRMSG
 * yields status "202" with no rows read, an empty cursor yields "201", and rows yield "200". The
 * methods keep no state between calls apart from the shared connection, so they can be called in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Microsoft.Extensions.DependencyInjection;
using Dapper.Oracle;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TyreMISDataVM;
using static EVDARIA.Group.Common.RequestModel.TyreMISRequestVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// DbConnection, used by every method below, is not declared in this class; each method builds
    /// its own parameter set, so no call depends on an earlier one.
    /// </summary>
    public class TyreMISRepository : BaseRepository<TyreMISDataVM>, ITyreMISRepository
    {
        /// <summary>
        /// Runs TYRDTL_SAMEVEH with the request's FLTBRN, VEHNO and INSPECTDT and returns its
        /// single cursor as a list. NonScan and OthVeh below take the same three inputs and differ
        /// only in the procedure called and the row type.
        /// </summary>
        public TyreMISaveVehDataList GetTyreMISaveVehData(TyreMISaveVeh tyreMISaveVeh)
        {
            try
            {
                // Created before the call so that both the ERRMSG branch and the row branch fill
                // the same object; each branch assigns it to Error, so a normal return always
                // carries a non-null Error.
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TyreMISaveVehDataList tyreMISaveVehDataList = new TyreMISaveVehDataList();
                // Stays null on the "202" path because no grid is read there.
                List<TyreMISaveVehData> tyreMISaveVehData = null;
                var p = (new OracleDynamicParameters());
                // Each input, including INSPECTDT, goes to the procedure as a Varchar2 string;
                // this method does no parsing or format checking, so the text is passed on exactly
                // as the request holds it.
                p.Add(":FLTBRN", tyreMISaveVeh.FLTBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":VEHNO", tyreMISaveVeh.VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":INSPECTDT", tyreMISaveVeh.INSPECTDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor becomes the first result grid of QueryMultiple; it is the only
                // grid here, so a single Read below consumes it.
                p.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output); //out
                // An output Varchar2 needs an explicit size; 500 sets the buffer the provider
                // allocates for the returned message.
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500); //out

                string sql = "cp_tyremis_rpt.TYRDTL_SAMEVEH";
                // QueryMultiple runs the procedure right away, so the output parameters are
                // already filled when the next line asks for ERRMSG, while the cursor rows are
                // still unread.
                var multi = DbConnection.QueryMultiple(sql, p, commandType: CommandType.StoredProcedure);
                var msg = p.Get<string>("@ERRMSG");
                // For example, if the procedure sets ERRMSG to any text, that text becomes
                // Status_Message with code "202" and the cursor is never read; only a null message
                // leads on to reading rows.
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    tyreMISaveVehDataList.Error = errorModelcs;
                }
                else
                {
                    // ToList pulls the whole grid into memory so that Count can tell the empty
                    // case apart.
                    tyreMISaveVehData = multi.Read<TyreMISaveVehData>().ToList();
                    // With zero rows the status is "201" and the list property is left unassigned,
                    // so callers see the status rather than an empty list.
                    if (tyreMISaveVehData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "201";
                    }
                    else
                    {
                        errorModelcs.Status_Message = "SUCCESS";
                        errorModelcs.Status_Code = "200";
                        // The rows are attached only here, so a caller can rely on the list being
                        // set exactly when the code is "200".
                        tyreMISaveVehDataList.tyreMISaveVehDatas = tyreMISaveVehData;
                    }
                    tyreMISaveVehDataList.Error = errorModelcs;
                }
                return tyreMISaveVehDataList;
            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace; nothing is logged or
                // wrapped, so provider errors, mapping errors and a NullReferenceException from a
                // null request all reach the caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// Runs BTN_EXPORT, which returns three cursors, and maps each one to its own row type and
        /// list property on the response.
        /// </summary>
        public TyreMISExportDataList GetTyreMISExportData(TyreMISExport tyreMISExport)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TyreMISExportDataList tyreMISExportDataList = new TyreMISExportDataList();
                List<TyreMISExport1Data> tyreMISExport1sData = null;
                List<TyreMISExport2Data> tyreMISExport2sData = null;
                List<TyreMISExport3Data> tyreMISExport3sData = null;
                var p = (new OracleDynamicParameters());
                // RDOPT, PUSER, RGNCD, UPTODT and BRNCD are all sent as strings; UPTODT is not
                // converted to a date here.
                p.Add(":RDOPT", tyreMISExport.RDOPT, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":PUSER", tyreMISExport.PUSER, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":RGNCD", tyreMISExport.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":UPTODT", tyreMISExport.UPTODT, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":BRNCD", tyreMISExport.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The three cursor outputs come back as grids in the order they are added here,
                // which is the order the Read calls below must follow.
                p.Add(":RPT_CUR1", null, OracleMappingType.RefCursor, ParameterDirection.Output); //out
                p.Add(":RPT_CUR2", null, OracleMappingType.RefCursor, ParameterDirection.Output); //out
                p.Add(":RPT_CUR3", null, OracleMappingType.RefCursor, ParameterDirection.Output); //out
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500); //out

                string sql = "cp_tyremis_rpt.BTN_EXPORT";
                var multi = DbConnection.QueryMultiple(sql, p, commandType: CommandType.StoredProcedure);
                var msg = p.Get<string>("@ERRMSG");
                // As in the other methods, a non-null ERRMSG stops before any grid is read, so all
                // three lists stay null.
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    tyreMISExportDataList.Error = errorModelcs;
                }
                else
                {
                    // Each Read consumes the next grid; reading these out of order would map one
                    // cursor's columns onto another cursor's row type.
                    tyreMISExport1sData = multi.Read<TyreMISExport1Data>().ToList();
                    tyreMISExport2sData = multi.Read<TyreMISExport2Data>().ToList();
                    tyreMISExport3sData = multi.Read<TyreMISExport3Data>().ToList();

                    // Unlike the other methods, there is no empty check: if all three cursors
                    // return zero rows the status is still "200" and three empty lists are
                    // attached.
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                    tyreMISExportDataList.tyreMISExport1Datas = tyreMISExport1sData;
                    tyreMISExportDataList.tyreMISExport2Datas = tyreMISExport2sData;
                    tyreMISExportDataList.tyreMISExport3Datas = tyreMISExport3sData;
                    tyreMISExportDataList.Error = errorModelcs;
                }
                return tyreMISExportDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs GET_FLTDTL with the branch code alone and returns the rows of its FLT_CUR cursor;
        /// the cursor's name differs from the others but it is still the only grid read.
        /// </summary>
        public TyreMISFleetDataList GetTyreMISFleetData(TyreMISFleetDetails tyreMISFleetDetails)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TyreMISFleetDataList tyreMISFleetDataList = new TyreMISFleetDataList();
                List<TyreMISFleetData> tyreMISFleetData = null;
                var p = (new OracleDynamicParameters());
                p.Add(":BRNCD", tyreMISFleetDetails.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The cursor name matches nothing on the .NET side; only its position as the first
                // cursor output matters for the single Read below.
                p.Add(":FLT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output); //out
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500); //out

                string sql = "cp_tyremis_rpt.GET_FLTDTL";
                var multi = DbConnection.QueryMultiple(sql, p, commandType: CommandType.StoredProcedure);
                var msg = p.Get<string>("@ERRMSG");
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    tyreMISFleetDataList.Error = errorModelcs;
                }
                else
                {
                    // Read maps columns to TyreMISFleetData properties by name, so a column whose
                    // name matches no property is left out of the result.
                    tyreMISFleetData = multi.Read<TyreMISFleetData>().ToList();
                    if (tyreMISFleetData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "201";
                    }
                    else
                    {
                        errorModelcs.Status_Message = "SUCCESS";
                        errorModelcs.Status_Code = "200";
                        tyreMISFleetDataList.tyreMISFleetDatas = tyreMISFleetData;
                    }
                    tyreMISFleetDataList.Error = errorModelcs;
                }
                return tyreMISFleetDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Takes the same FLTBRN, VEHNO and INSPECTDT inputs as GetTyreMISaveVehData but runs
        /// TYRDTL_NOSCANTYRE and maps to TyreMISNonScanData.
        /// </summary>
        public TyreMISNonScanDataList GetTyreMISNonScanData(TyreMISNonScan tyreMISNonScan)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TyreMISNonScanDataList tyreMISNonScanDataList = new TyreMISNonScanDataList();
                List<TyreMISNonScanData> tyreMISNonScanData = null;
                var p = (new OracleDynamicParameters());
                p.Add(":FLTBRN", tyreMISNonScan.FLTBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":VEHNO", tyreMISNonScan.VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":INSPECTDT", tyreMISNonScan.INSPECTDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output); //out
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500); //out

                string sql = "cp_tyremis_rpt.TYRDTL_NOSCANTYRE";
                var multi = DbConnection.QueryMultiple(sql, p, commandType: CommandType.StoredProcedure);
                // ERRMSG is read before the grid so that an error reported by the procedure
                // short-circuits the row mapping.
                var msg = p.Get<string>("@ERRMSG");
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    tyreMISNonScanDataList.Error = errorModelcs;
                }
                else
                {
                    tyreMISNonScanData = multi.Read<TyreMISNonScanData>().ToList();
                    // An empty cursor gives "201" with the list property unassigned, the same rule
                    // as the other single-cursor methods.
                    if (tyreMISNonScanData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "201";
                    }
                    else
                    {
                        errorModelcs.Status_Message = "SUCCESS";
                        errorModelcs.Status_Code = "200";
                        tyreMISNonScanDataList.tyreMISNonScanDatas = tyreMISNonScanData;
                    }
                    tyreMISNonScanDataList.Error = errorModelcs;
                }
                return tyreMISNonScanDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same inputs and status rules as the two vehicle-detail methods above, running
        /// TYRDTL_OTHVEH and mapping to TyreMISOthVehData.
        /// </summary>
        public TyreMISOthVehDataList GetTyreMISOthVehData(TyreMISOthVeh tyreMISOthVeh)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TyreMISOthVehDataList tyreMISOthVehDataList = new TyreMISOthVehDataList();
                List<TyreMISOthVehData> tyreMISOthVehData = null;
                var p = (new OracleDynamicParameters());
                p.Add(":FLTBRN", tyreMISOthVeh.FLTBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":VEHNO", tyreMISOthVeh.VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":INSPECTDT", tyreMISOthVeh.INSPECTDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output); //out
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500); //out

                string sql = "cp_tyremis_rpt.TYRDTL_OTHVEH";
                var multi = DbConnection.QueryMultiple(sql, p, commandType: CommandType.StoredProcedure);
                var msg = p.Get<string>("@ERRMSG");
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    tyreMISOthVehDataList.Error = errorModelcs;
                }
                else
                {
                    // The only grid is the RPT_CUR output, so one Read empties the reader.
                    tyreMISOthVehData = multi.Read<TyreMISOthVehData>().ToList();
                    if (tyreMISOthVehData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "201";
                    }
                    else
                    {
                        errorModelcs.Status_Message = "SUCCESS";
                        errorModelcs.Status_Code = "200";
                        tyreMISOthVehDataList.tyreMISOthVehDatas = tyreMISOthVehData;
                    }
                    tyreMISOthVehDataList.Error = errorModelcs;
                }
                return tyreMISOthVehDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs BTN_PROCESS with seven string inputs, the most of any method here, and returns its
        /// single cursor.
        /// </summary>
        public TyreMISProcessDataList GetTyreMISProcessData(TyreMISProcess tyreMISProcess)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TyreMISProcessDataList tyreMISProcessDataList = new TyreMISProcessDataList();
                List<TyreMISProcessData> tyreMISProcessData = null;
                var p = (new OracleDynamicParameters());
                p.Add(":RDOPT", tyreMISProcess.RDOPT, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":LGNBRN", tyreMISProcess.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":PUSER", tyreMISProcess.PUSER, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":RGNCD", tyreMISProcess.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // FLTNO and LGNBRN are inputs only this method sends; the added order of inputs is
                // kept, but no name mapping to the request type happens beyond the values passed.
                p.Add(":FLTNO", tyreMISProcess.FLTNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":UPTODT", tyreMISProcess.UPTODT, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":BRNCD", tyreMISProcess.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output); //out
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500); //out

                string sql = "cp_tyremis_rpt.BTN_PROCESS";
                var multi = DbConnection.QueryMultiple(sql, p, commandType: CommandType.StoredProcedure);
                var msg = p.Get<string>("@ERRMSG");
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    tyreMISProcessDataList.Error = errorModelcs;
                }
                else
                {
                    tyreMISProcessData = multi.Read<TyreMISProcessData>().ToList();
                    // For example, a procedure that returns no rows and a null ERRMSG gives
                    // Status_Code "201" with "No Data Found !", and the list stays null.
                    if (tyreMISProcessData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "201";
                    }
                    else
                    {
                        errorModelcs.Status_Message = "SUCCESS";
                        errorModelcs.Status_Code = "200";
                        tyreMISProcessDataList.tyreMISProcessDatas = tyreMISProcessData;
                    }
                    tyreMISProcessDataList.Error = errorModelcs;
                }
                return tyreMISProcessDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs BTN_TYRMIS with six string inputs, including PBRN, which no other method sends, and
        /// returns its single cursor under the same "202", "201" and "200" rules.
        /// </summary>
        public TyreMISBtnDataList GetTyreMISBtnData(TyreMISBtn tyreMISBtn)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TyreMISBtnDataList tyreMISBtnDataList = new TyreMISBtnDataList();
                List<TyreMISBtnData> tyreMISBtnData = null;
                var p = (new OracleDynamicParameters());
                p.Add(":RDOPT", tyreMISBtn.RDOPT, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":RGNCD", tyreMISBtn.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":FLTBRN", tyreMISBtn.FLTBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":UPTODT", tyreMISBtn.UPTODT, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":PUSER", tyreMISBtn.PUSER, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":PBRN", tyreMISBtn.PBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output); //out
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500); //out

                string sql = "cp_tyremis_rpt.BTN_TYRMIS";
                var multi = DbConnection.QueryMultiple(sql, p, commandType: CommandType.StoredProcedure);
                // A message from the procedure takes priority over any rows it might also have
                // opened; those rows are never read.
                var msg = p.Get<string>("@ERRMSG");
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    tyreMISBtnDataList.Error = errorModelcs;
                }
                else
                {
                    tyreMISBtnData = multi.Read<TyreMISBtnData>().ToList();
                    if (tyreMISBtnData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "201";
                    }
                    else
                    {
                        errorModelcs.Status_Message = "SUCCESS";
                        errorModelcs.Status_Code = "200";
                        // Only the "200" path attaches the rows, so Error.Status_Code is the field
                        // callers should check first.
                        tyreMISBtnDataList.tyreMISBtnDatas = tyreMISBtnData;
                    }
                    tyreMISBtnDataList.Error = errorModelcs;
                }
                return tyreMISBtnDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
