/*
 * Fetches credit note print data from two Oracle stored procedures in the CP_CRDTNT_PRINT_RPT
 * package through Dapper. Each method binds its request fields as Oracle parameters and runs its
 * procedure on the inherited DbConnection. It then checks the ERRMSG output and wraps either the
 * error text or the ref cursor rows in a list object with a status code. The two methods share no
 * state beyond the connection and can be called in any order.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel.CreditNotePrintingRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditNotePrintingDataVM;
using EVDARIA.Group.Core.DataAccess.Constant;

#endregion USING DIRECTIVES

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Its two public methods follow the same pattern: status "202" with the procedure's message
    /// when ERRMSG is set, otherwise status "200" with the rows.
    /// </summary>
    public class CreditNotePrintingRepository : BaseRepository<CreditNotePrintingDataVM>, ICreditNotePrintingRepository
    {
        /// <summary>
        /// Runs BTNPRINT with the header fields of the request and with per-item values from
        /// creditNoteBtnPrintLists.
        /// </summary>
        public CreditNoteBtnPrintDataList GetCreditNoteBtnPrintData(CreditNoteBtnPrint creditNoteBtnPrint)
        {
            try
            {
                // These stay null unless the request carries at least one item, so the array
                // parameters below are then bound with null values.
                string[] _brncd = null;
                string[] _prtremks = null;
                string[] _crntno = null;
                string[] _crntdt = null;
                string[] _crntype = null;
                if (creditNoteBtnPrint.creditNoteBtnPrintLists != null && creditNoteBtnPrint.creditNoteBtnPrintLists.Count > 0)
                {
                    // Each array takes one property per item in list order, so one index in every
                    // array refers to the same item. For example, items (BRNCD "A", CRNTNO "1")
                    // and (BRNCD "B", CRNTNO "2") give _brncd ["A","B"] and _crntno ["1","2"].
                    _brncd = creditNoteBtnPrint.creditNoteBtnPrintLists.Select(s => s.BRNCD).ToArray();
                    _prtremks = creditNoteBtnPrint.creditNoteBtnPrintLists.Select(s => s.PRTREMKS).ToArray();
                    _crntno = creditNoteBtnPrint.creditNoteBtnPrintLists.Select(s => s.CRNTNO).ToArray();
                    _crntdt = creditNoteBtnPrint.creditNoteBtnPrintLists.Select(s => s.CRNTDT).ToArray();
                    _crntype = creditNoteBtnPrint.creditNoteBtnPrintLists.Select(s => s.CRNTYPE).ToArray();
                }

               
                ErrorModelcs errorModelcs = new ErrorModelcs();
                CreditNoteBtnPrintDataList dataList = new CreditNoteBtnPrintDataList();

                List<CreditNoteBtnPrintData> list = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":ACYRCD", creditNoteBtnPrint.ACYRCD,dbType: OracleMappingType.Int32, direction: ParameterDirection.Input);
                parameters.Add(":ROLTYP", creditNoteBtnPrint.ROLTYP, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameters.Add(":BRN", creditNoteBtnPrint.BRN, dbType: OracleMappingType.Varchar2,direction: ParameterDirection.Input);
                parameters.Add(":CREDITNNO", creditNoteBtnPrint.CREDITNNO, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameters.Add(":CREDTNOTETYP", creditNoteBtnPrint.CREDTNOTETYP, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameters.Add(":CREDITNDT", creditNoteBtnPrint.CREDITNDT, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameters.Add(":CUSTCSD", creditNoteBtnPrint.CUSTCSD, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // PLSQLAssociativeArray binds the whole string array as one PL/SQL index-by table,
                // so the procedure gets every item in a single call.
                parameters.Add(":BRNCD", _brncd, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":PRTREMKS", _prtremks, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":CRNTNO", _crntno, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":CRNTDT", _crntdt, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":CRNTYPE", _crntype, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":CRNTYP", creditNoteBtnPrint.CRNTYP, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // The procedure opens this cursor, and its rows become the result set read later
                // from results.
                parameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The procedure writes any error text here, with the output buffer sized to 500.
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
              
                string _ProcedureName = "CP_CRDTNT_PRINT_RPT.BTNPRINT";
                // QueryMultiple executes the procedure and keeps the reader open so that the
                // cursor rows can be read after the error check.
                var results = DbConnection.QueryMultiple(_ProcedureName, parameters, commandType: CommandType.StoredProcedure);
                // Reading happens after the call, because only the procedure's execution fills
                // this output.
                var errormsg = parameters.Get<string>("@ERRMSG");

                // Any non-null message is treated as a failure, and the cursor is not read. In
                // that case creditNoteBtnPrintDatas is not set by this method.
                if (errormsg != null)
                {
                    errorModelcs.Status_Message = errormsg;
                    errorModelcs.Status_Code = "202";
                    dataList.Error = errorModelcs;

                }
                else
                {

                    // buffered: true loads all rows into memory before ToList, so the list no
                    // longer depends on the open reader.
                    list = results.Read<CreditNoteBtnPrintData>(buffered: true).ToList();
                    dataList.creditNoteBtnPrintDatas = list;

                    errorModelcs.Status_Code = "200";
                    errorModelcs.Status_Message = "SUCCESS";
                    dataList.Error = errorModelcs;

                }
                return dataList;
            }
            catch (Exception e)
            {
                // The bare throw passes the exception on with its original stack trace and no
                // extra handling.
                throw;
            }
        }

        /// <summary>
        /// Runs BTNSHOW for a region, a branch and a date range, and returns the rows or the
        /// procedure's error message.
        /// </summary>
        public CreditNoteShowDataList GetCreditNotePrintData(CreditNoteShow creditNoteShow)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                CreditNoteShowDataList dataList = new CreditNoteShowDataList();
                List<CreditNoteShowData> list = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":RGNCD", creditNoteShow.RGNCD, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameters.Add(":BRNCD", creditNoteShow.BRNCD, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // The dates are passed as Varchar2 strings without being parsed, so their format
                // must match what the procedure expects.
                parameters.Add(":FRMDATE", creditNoteShow.FRMDATE, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameters.Add(":TODATE", creditNoteShow.TODATE, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameters.Add(":RPT_CUR", null, dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, 500);
                string _ProcedureName = "CP_CRDTNT_PRINT_RPT.BTNSHOW";
                var results = DbConnection.QueryMultiple(_ProcedureName, parameters, commandType: CommandType.StoredProcedure);
                var errormsg = parameters.Get<string>("@ERRMSG");

                // This uses the same rule as the print method: a non-null ERRMSG gives status
                // "202" and leaves creditNoteShowDatas unset.
                if (errormsg != null)
                {
                    errorModelcs.Status_Message = errormsg;
                    errorModelcs.Status_Code = "202";
                    dataList.Error = errorModelcs;

                }
                else
                {

                    // The rows are mapped to CreditNoteShowData through Dapper's
                    // column-to-property matching, then buffered fully.
                    list = results.Read<CreditNoteShowData>(buffered: true).ToList();
                    dataList.creditNoteShowDatas = list;

                    errorModelcs.Status_Code = "200";
                    errorModelcs.Status_Message = "SUCCESS";
                    dataList.Error = errorModelcs;

                }
                return dataList;
            }
            catch (Exception e)
            {
                // Exceptions from the connection or the procedure reach the caller unchanged, so
                // no status "202" object is built for them.
                throw;
            }
        }
    }
}
