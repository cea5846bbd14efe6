/*
 * Provides three report queries against the CP_TCSTCV_RPT package, and all three follow one
 * pattern: bind text inputs, call a stored procedure, then check the ERRMSG output. A non-null
 * message is copied into an ErrorModelcs attached to the result, and no rows are read. Otherwise
 * the single output cursor is mapped by Dapper into a typed list. BTN_TCS and BTN_TCV take the
 * same branch, TcsNo and TcsDate request and differ only in procedure, cursor name and row type.
 * No status code is set, and the success path leaves Error unassigned.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.PrintTCVTCSAdvVoucherShowDataVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.PrintTCVTCSAdvVoucherTcsVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.PrintTCVTCSAdvVoucherTcvDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class PrintTCVTCSAdvVoucherRepository : BaseRepository<ErrorModelcs>, IPrintTCVTCSAdvVoucherRepository
    {
        /// <summary>
        /// Returns voucher rows for BranchCode between FromDate and ToDate; both dates are bound as
        /// Varchar2 text for the procedure to interpret.
        /// </summary>
        public PrintTCVTCSAdvVoucherShowDataList PrintTCVTCSAdvVoucherShowDataList(PrintTCVTCSAdvVoucherShowDataRequestVM inputParameter)
        {
            try
            {
                PrintTCVTCSAdvVoucherShowDataList printTCVTCSAdvVoucherShowDataList = new PrintTCVTCSAdvVoucherShowDataList();
                List<PrintTCVTCSAdvVoucherShowData> printTCVTCSAdvVoucherShowDatas = null;
                ErrorModelcs error = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FRMDATE", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TODATE", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // RPT_CUR is the only cursor, so the first Read below maps it; ERRMSG is sized at
                // 500 to hold the returned message.
                parameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var userReader = DbConnection.QueryMultiple("CP_TCSTCV_RPT.BTNSHOW",
                    parameters, null, null, CommandType.StoredProcedure);
                // ERRMSG is read only after QueryMultiple has executed the procedure, and a null
                // value is the only signal of success.
                var errmsg = parameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    error.Status_Message = errmsg;
                    printTCVTCSAdvVoucherShowDataList.Error = error;
                }
                else
                {
                    // ToList materialises all rows at once, and an empty cursor gives an empty
                    // list rather than null.
                    printTCVTCSAdvVoucherShowDatas = userReader.Read<PrintTCVTCSAdvVoucherShowData>().ToList();
                    printTCVTCSAdvVoucherShowDataList.printTCVTCSAdvVoucherShowDatas = printTCVTCSAdvVoucherShowDatas;
                }
                return printTCVTCSAdvVoucherShowDataList;
            }
            catch (Exception)
            {
                // Rethrows unchanged; database or mapping failures reach the caller as exceptions,
                // not as an Error entry.
                throw;
            }
        }
        /// <summary>
        /// Takes PrintTCVTCSAdvVoucherTcvDataRequestVM, the same request type as the TCV method, so
        /// both lookups are keyed by the same BranchCode, TcsNo and TcsDate.
        /// </summary>
        public PrintTCVTCSAdvVoucherTcsList PrintTCVTCSAdvVoucherTcsList(PrintTCVTCSAdvVoucherTcvDataRequestVM inputParameter)
        {
            try
            {
                PrintTCVTCSAdvVoucherTcsList printTCVTCSAdvVoucherTcsList = new PrintTCVTCSAdvVoucherTcsList();
                List<PrintTCVTCSAdvVoucherTcs> printTCVTCSAdvVoucherTcs = null;
                ErrorModelcs error = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TCSNO", inputParameter.TcsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TCSDATE", inputParameter.TcsDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The Oracle parameter names here, including TCS_CUR, are what the procedure binds
                // against, so renaming one without changing BTN_TCS breaks the call.
                parameters.Add(":TCS_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var userReader = DbConnection.QueryMultiple("CP_TCSTCV_RPT.BTN_TCS",
                    parameters, null, null, CommandType.StoredProcedure);
                var errmsg = parameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    error.Status_Message = errmsg;
                    // Only the message is stored. On this path the printTCVTCSAdvVoucherTcs list
                    // is not assigned, so callers should check Error before using it.
                    printTCVTCSAdvVoucherTcsList.Error = error;
                }
                else
                {
                    printTCVTCSAdvVoucherTcs = userReader.Read<PrintTCVTCSAdvVoucherTcs>().ToList();
                    printTCVTCSAdvVoucherTcsList.printTCVTCSAdvVoucherTcs = printTCVTCSAdvVoucherTcs;
                }
                return printTCVTCSAdvVoucherTcsList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Mirrors the TCS lookup for the same voucher key, but calls BTN_TCV and maps the TCV_CUR
        /// cursor into PrintTCVTCSAdvVoucherTcvData rows.
        /// </summary>
        public PrintTCVTCSAdvVoucherTcvDataList PrintTCVTCSAdvVoucherTcvDataList(PrintTCVTCSAdvVoucherTcvDataRequestVM inputParameter)
        {
            try
            {
                PrintTCVTCSAdvVoucherTcvDataList printTCVTCSAdvVoucherTcvDataList = new PrintTCVTCSAdvVoucherTcvDataList();
                List<PrintTCVTCSAdvVoucherTcvData> printTCVTCSAdvVoucherTcvDatas = null;
                ErrorModelcs error = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TCSNO", inputParameter.TcsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TCSDATE", inputParameter.TcsDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TCV_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var userReader = DbConnection.QueryMultiple("CP_TCSTCV_RPT.BTN_TCV",
                    parameters, null, null, CommandType.StoredProcedure);
                // The same null check as the other two methods decides between returning only an
                // Error and reading rows.
                var errmsg = parameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    error.Status_Message = errmsg;
                    printTCVTCSAdvVoucherTcvDataList.Error = error;
                }
                else
                {
                    // Row properties are matched to cursor columns by name, so a column with no
                    // matching property is skipped and an unmatched property keeps its default.
                    printTCVTCSAdvVoucherTcvDatas = userReader.Read<PrintTCVTCSAdvVoucherTcvData>().ToList();
                    printTCVTCSAdvVoucherTcvDataList.printTCVTCSAdvVoucherTcvDatas = printTCVTCSAdvVoucherTcvDatas;
                }
                return printTCVTCSAdvVoucherTcvDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
