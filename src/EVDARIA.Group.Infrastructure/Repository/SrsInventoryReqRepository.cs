/*
 * Runs Oracle stored procedures in the cp_srs_inventory_req package through Dapper and
 * Dapper.Oracle, with one public method per procedure. Each method builds its own
 * OracleDynamicParameters with the request's input values, an output ref cursor or scalar outputs,
 * and an ERRMSG output. It then executes the procedure on the inherited DbConnection and reads the
 * outputs back. The six lookup methods turn the outcome into an ErrorModelcs status: "202" with
 * the procedure's message when ERRMSG is not null, "201" when a cursor comes back empty, and "200"
 * otherwise. The save method treats only an ERRMSG of exactly "DONE" as success. No state is
 * shared between calls apart from the connection.
 */
using System;
using Dapper;
using Dapper.Oracle;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.ResponseModel;
using static EVDARIA.Group.Common.RequestModel.SrsInventoryReqRequestVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.SrsInventoryReqDataVM;
namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// DbConnection, used by every method below, is not declared here and so comes from
    /// BaseRepository; each method adds its own parameters and does not depend on any earlier call.
    /// </summary>
    public class SrsInventoryReqRepository : BaseRepository<SrsInventoryReqDataVM>, ISrsInventoryReqRepository
    {
        /// <summary>
        /// to call SrsInventoryReqBranches
        /// </summary>
        /// <param name="srsInventoryReqBranches"></param>
        /// <returns></returns>
        public SrsInventoryReqBranchDataList GetSrsInventoryReqBranches(SrsInventoryReqBranches srsInventoryReqBranches)
        {
            // The catch block rethrows with a bare throw, which keeps the original stack trace, so
            // database and mapping exceptions reach the caller as exceptions rather than as a
            // status code.
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                SrsInventoryReqBranchDataList _result = new SrsInventoryReqBranchDataList();
                List<SrsInventoryReqBranchData> _bindResult = null;
                DataTable dtblResult = new DataTable();
                OracleDynamicParameters _dynamicParameters = new OracleDynamicParameters();
                // ACNTRCD is the only input and is sent as Varchar2, so the procedure receives the
                // request value as text.
                _dynamicParameters.Add(":ACNTRCD", srsInventoryReqBranches.ACNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor output is what QueryMultiple exposes as the result set read
                // further down; without it there would be no rows to map.
                _dynamicParameters.Add(":BRN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // Output Varchar2 parameters need a buffer size, so 500 characters is the longest
                // message this method can receive from the procedure.
                _dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // QueryMultiple runs the procedure once; after that the output parameters hold
                // their values and the cursor can be read from _queryOutput.
                var _queryOutput = DbConnection.QueryMultiple("cp_srs_inventory_req.GET_BRN", _dynamicParameters, commandType: CommandType.StoredProcedure);
                var _procErrMsg = _dynamicParameters.Get<string>("@ERRMSG");
                // A null ERRMSG means the procedure reported no error, and any non-null text
                // counts as failure with code "202". In that case the cursor is never read and
                // srsInventoryReqBranchDatas is not assigned.
                if (_procErrMsg != null)
                {
                    _error.Status_Message = _procErrMsg;
                    _error.Status_Code = "202";
                    _result.Error = _error;
                    return _result;
                }
                // Read with buffered set to true loads every cursor row into memory, mapping
                // columns to SrsInventoryReqBranchData properties by name, so Count below reflects
                // the full result.
                _bindResult = _queryOutput.Read<SrsInventoryReqBranchData>(true).ToList();
                // An empty cursor is reported as "201" "No Data Found" rather than as an error,
                // and the data list is left unassigned, so callers must check the status code
                // before using the list.
                if (_bindResult.Count == 0)
                {
                    _error.Status_Message = "No Data Found";
                    _error.Status_Code = "201";
                    _result.Error = _error;
                    return _result;
                }
                // Code "200" is set only on this path, together with the populated list.
                _error.Status_Message = "SUCCESS";
                _error.Status_Code = "200";
                _result.Error = _error;
                _result.srsInventoryReqBranchDatas = _bindResult;
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// to call SrsInventoryReqFuelBranches
        /// </summary>
        /// <param name="srsInventoryReqFuelBRN"></param>
        /// <returns></returns>
        public SrsInventoryReqFuelBRNDataList GetSrsInventoryReqFuelBranches(SrsInventoryReqFuelBRN srsInventoryReqFuelBRN)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                SrsInventoryReqFuelBRNDataList _result = new SrsInventoryReqFuelBRNDataList();
                List<SrsInventoryReqFuelBRNData> _bindResult = null;
                DataTable dtblResult = new DataTable();
                OracleDynamicParameters _dynamicParameters = new OracleDynamicParameters();
                // FUELBRN is the only input; the rows come back through DTL_CUR.
                _dynamicParameters.Add(":FUELBRN", srsInventoryReqFuelBRN.FUELBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                _dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var _queryOutput = DbConnection.QueryMultiple("cp_srs_inventory_req.GET_FUELBRN", _dynamicParameters, commandType: CommandType.StoredProcedure);
                var _procErrMsg = _dynamicParameters.Get<string>("@ERRMSG");
                // The same three-way status rule as the branch lookup applies: a non-null ERRMSG
                // gives "202", an empty cursor gives "201", and otherwise "200" with
                // srsInventoryReqFuelBRNDatas filled.
                if (_procErrMsg != null)
                {
                    _error.Status_Message = _procErrMsg;
                    _error.Status_Code = "202";
                    _result.Error = _error;
                    return _result;
                }
                // Rows are mapped by column name into SrsInventoryReqFuelBRNData and buffered
                // before the count check.
                _bindResult = _queryOutput.Read<SrsInventoryReqFuelBRNData>(true).ToList();
                if (_bindResult.Count == 0)
                {
                    _error.Status_Message = "No Data Found";
                    _error.Status_Code = "201";
                    _result.Error = _error;
                    return _result;
                }
                _error.Status_Message = "SUCCESS";
                _error.Status_Code = "200";
                _result.Error = _error;
                _result.srsInventoryReqFuelBRNDatas = _bindResult;
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// to call Grid
        /// </summary>
        /// <param name="srsInventoryReqGrid"></param>
        /// <returns></returns>
        public SrsInventoryReqGridDataList GetSrsInventoryReqGrid(SrsInventoryReqGrid srsInventoryReqGrid)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                SrsInventoryReqGridDataList _result = new SrsInventoryReqGridDataList();
                List<SrsInventoryReqGridData> _bindResult = null;
                DataTable dtblResult = new DataTable();
                OracleDynamicParameters _dynamicParameters = new OracleDynamicParameters();
                // TYP is sent as Varchar2, and VRATE and MINRATE as Double, so the procedure
                // receives the two rates as floating-point numbers.
                _dynamicParameters.Add(":TYP", srsInventoryReqGrid.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":VRATE", srsInventoryReqGrid.VRATE, OracleMappingType.Double, ParameterDirection.Input);
                _dynamicParameters.Add(":MINRATE", srsInventoryReqGrid.MINRATE, OracleMappingType.Double, ParameterDirection.Input);
                _dynamicParameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                _dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                // GRID_BIND returns its rows through DTL_CUR; ERRMSG is checked before the cursor
                // is read.
                var _queryOutput = DbConnection.QueryMultiple("cp_srs_inventory_req.GRID_BIND", _dynamicParameters, commandType: CommandType.StoredProcedure);
                var _procErrMsg = _dynamicParameters.Get<string>("@ERRMSG");
                if (_procErrMsg != null)
                {
                    _error.Status_Message = _procErrMsg;
                    _error.Status_Code = "202";
                    _result.Error = _error;
                    return _result;
                }
                // For example, a cursor with three rows gives a list of three
                // SrsInventoryReqGridData and status "200"; zero rows gives "201" with
                // srsInventoryReqGridDatas unassigned.
                _bindResult = _queryOutput.Read<SrsInventoryReqGridData>(true).ToList();
                if (_bindResult.Count == 0)
                {
                    _error.Status_Message = "No Data Found";
                    _error.Status_Code = "201";
                    _result.Error = _error;
                    return _result;
                }
                _error.Status_Message = "SUCCESS";
                _error.Status_Code = "200";
                _result.Error = _error;
                _result.srsInventoryReqGridDatas = _bindResult;
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// to call Ref Number
        /// </summary>
        /// <param name="srsInventoryReqRefNo"></param>
        /// <returns></returns>
        public SrsInventoryReqRefNoDataList GetSrsInventoryReqRefNo(SrsInventoryReqRefNo srsInventoryReqRefNo)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                SrsInventoryReqRefNoDataList _result = new SrsInventoryReqRefNoDataList();
                OracleDynamicParameters _dynamicParameters = new OracleDynamicParameters();
                DataTable dtblResult = new DataTable();
                // BRNCD and DTYP are the inputs. Unlike the lookups above, no cursor is declared,
                // because the result is a single Int32 in UPDNO.
                _dynamicParameters.Add(":BRNCD", srsInventoryReqRefNo.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":DTYP", srsInventoryReqRefNo.DTYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":UPDNO", dbType: OracleMappingType.Int32, direction: ParameterDirection.Output);
                _dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                // The procedure is run with QueryMultiple even though no cursor is declared; only
                // the output parameters are used afterwards.
                var _queryOutput = DbConnection.QueryMultiple("cp_srs_inventory_req.GET_REFNO", _dynamicParameters, commandType: CommandType.StoredProcedure);
                // UPDNO is read before ERRMSG is checked, but it is copied into the result only on
                // the success path.
                var _UPDNO = _dynamicParameters.Get<int>("@UPDNO");
                var _procErrMsg = _dynamicParameters.Get<string>("@ERRMSG");
                // There is no "201" case here because a scalar output has no row count. A null
                // ERRMSG always leads to "200" with UPDNO set.
                if (_procErrMsg != null)
                {
                    _error.Status_Message = _procErrMsg;
                    _error.Status_Code = "202";
                    _result.Error = _error;
                    return _result;
                }
               
                _error.Status_Message = "SUCCESS";
                _error.Status_Code = "200";
                _result.Error = _error;
                _result.UPDNO = _UPDNO;
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// to call Supp code
        /// </summary>
        /// <param name="srsInventoryReqSuppCode"></param>
        /// <returns></returns>
        public SrsInventoryReqSuppCodeDataList GetSrsInventoryReqSuppCode(SrsInventoryReqSuppCode srsInventoryReqSuppCode)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                SrsInventoryReqSuppCodeDataList _result = new SrsInventoryReqSuppCodeDataList();
                List<SrsInventoryReqSuppCodeData> _bindResult = null;
                DataTable dtblResult = new DataTable();
                OracleDynamicParameters _dynamicParameters = new OracleDynamicParameters();
                _dynamicParameters.Add(":TYP", srsInventoryReqSuppCode.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":BRNCD", srsInventoryReqSuppCode.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":SUPP_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                _dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var _queryOutput = DbConnection.QueryMultiple("cp_srs_inventory_req.GET_SUPP_CODE", _dynamicParameters, commandType: CommandType.StoredProcedure);
                var _procErrMsg = _dynamicParameters.Get<string>("@ERRMSG");
                if (_procErrMsg != null)
                {
                    _error.Status_Message = _procErrMsg;
                    _error.Status_Code = "202";
                    _result.Error = _error;
                    return _result;
                }
                _bindResult = _queryOutput.Read<SrsInventoryReqSuppCodeData>(true).ToList();
                if (_bindResult.Count == 0)
                {
                    _error.Status_Message = "No Data Found";
                    _error.Status_Code = "201";
                    _result.Error = _error;
                    return _result;
                }
                _error.Status_Message = "SUCCESS";
                _error.Status_Code = "200";
                _result.Error = _error;
                _result.srsInventoryReqSuppCodeDatas = _bindResult;
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// to call SrsInventoryReqTyreAlloyQty
        /// </summary>
        /// <param name="srsInventoryReqTYREALLOWQTY"></param>
        /// <returns></returns>
        public SrsInventoryReqTYREALLOWQTYDataList GetSrsInventoryReqTyreAlloyQty(SrsInventoryReqTYREALLOWQTY srsInventoryReqTYREALLOWQTY)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                SrsInventoryReqTYREALLOWQTYDataList _result = new SrsInventoryReqTYREALLOWQTYDataList();
                DataTable dtblResult = new DataTable();
                OracleDynamicParameters _dynamicParameters = new OracleDynamicParameters();
                // BRNCD is the only input, and the procedure answers through two Int32 outputs,
                // TOTQTY and TYREQTY, instead of a cursor.
                _dynamicParameters.Add(":BRNCD", srsInventoryReqTYREALLOWQTY.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":TOTQTY", dbType: OracleMappingType.Int32, direction: ParameterDirection.Output);
                _dynamicParameters.Add(":TYREQTY", dbType: OracleMappingType.Int32, direction: ParameterDirection.Output);
                _dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var _queryOutput = DbConnection.QueryMultiple("cp_srs_inventory_req.TYREALLOWQTY", _dynamicParameters, commandType: CommandType.StoredProcedure);
                // Both quantities are read right after the call and copied into the result only
                // when ERRMSG is null.
                var _TOTQTY = _dynamicParameters.Get<int>("@TOTQTY");
                var _TYREQTY = _dynamicParameters.Get<int>("@TYREQTY");
                var _procErrMsg = _dynamicParameters.Get<string>("@ERRMSG");
                // A non-null ERRMSG gives "202" and leaves TOTQTY and TYREQTY unassigned on the
                // result.
                if (_procErrMsg != null)
                {
                    _error.Status_Message = _procErrMsg;
                    _error.Status_Code = "202";
                    _result.Error = _error;
                    return _result;
                }

                // On success both totals are returned side by side, for example TOTQTY 10 and
                // TYREQTY 4 as the procedure set them.
                _error.Status_Message = "SUCCESS";
                _error.Status_Code = "200";
                _result.Error = _error;
                _result.TOTQTY = _TOTQTY;
                _result.TYREQTY = _TYREQTY;
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// to call SrsInventoryReqSaveData
        /// </summary>
        /// <param name="srsInventoryReqSave"></param>
        /// <returns></returns>
        public SrsInventoryReqSaveList1 SrsInventoryReqSaveData(SrsInventoryReqSaveList srsInventoryReqSave)
        {
            try
            {
                // The seven arrays hold the line items split by field, because the procedure takes
                // each field as a separate PL/SQL array rather than as a list of records.
                string[] _ITMCD = null;
                string[] _ITMDES = null;
                string[] _ACCD = null;
                double[] _RATE = null;
                double[] _MINRATE = null;
                string[] _STATUS = null;
                double[] _REQQTY = null;
                ErrorModelcs _error = new ErrorModelcs();
                SrsInventoryReqSaveList1 _result = new SrsInventoryReqSaveList1();

                {
                    // When srsInventoryReqSaves is null or empty, all seven arrays stay null and
                    // are still bound as parameters below.
                    if (srsInventoryReqSave.srsInventoryReqSaves != null && srsInventoryReqSave.srsInventoryReqSaves.Count > 0)
                    {
                        // Every Select walks the same list in the same order, so index i in each
                        // array belongs to the same item. For example, two items give seven arrays
                        // of length two, with the first item's values at index 0 in each.
                        _ITMCD = srsInventoryReqSave.srsInventoryReqSaves.Select(s => s.ITMCD).ToArray();
                        _ITMDES = srsInventoryReqSave.srsInventoryReqSaves.Select(s => s.ITMDES).ToArray();
                        _ACCD = srsInventoryReqSave.srsInventoryReqSaves.Select(s => s.ACCD).ToArray();
                        _RATE = srsInventoryReqSave.srsInventoryReqSaves.Select(s => s.RATE).ToArray();
                        _MINRATE = srsInventoryReqSave.srsInventoryReqSaves.Select(s => s.MINRATE).ToArray();
                        _STATUS = srsInventoryReqSave.srsInventoryReqSaves.Select(s => s.STATUS).ToArray();
                        // The REQ_QTY array comes from each item's reqQty property.
                        _REQQTY = srsInventoryReqSave.srsInventoryReqSaves.Select(s => s.reqQty).ToArray();
                    }
                }


                OracleDynamicParameters _dynamicParameters = new OracleDynamicParameters();
                // PLSQLAssociativeArray binds each C# array as a PL/SQL index-by table, so the
                // procedure sees one table per field with matching positions.
                _dynamicParameters.Add(":ITMCD", _ITMCD, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                _dynamicParameters.Add(":ITMDES", _ITMDES, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                _dynamicParameters.Add(":ACCD", _ACCD, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                _dynamicParameters.Add(":RATE", _RATE, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                _dynamicParameters.Add(":MINRATE", _MINRATE, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                _dynamicParameters.Add(":STATUS", _STATUS, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // LGNBRN, BRNCD, REFID, TYP, USER, COSTCD, NARR, INDNO, TOTAMT and VENDRNM are
                // single header values sent once for the whole save, unlike the per-item arrays.
                _dynamicParameters.Add(":LGNBRN", srsInventoryReqSave.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":BRNCD", srsInventoryReqSave.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":REFID", srsInventoryReqSave.REFID, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":TYP", srsInventoryReqSave.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":REQ_QTY", _REQQTY, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                _dynamicParameters.Add(":USER", srsInventoryReqSave.USER, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":COSTCD", srsInventoryReqSave.COSTCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":NARR", srsInventoryReqSave.NARR, OracleMappingType.Varchar2, ParameterDirection.Input);
                _dynamicParameters.Add(":INDNO", srsInventoryReqSave.INDNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                // TOTAMT is taken from the request as given and sent as Double; this method does
                // not compute it from the item rates or quantities.
                _dynamicParameters.Add(":TOTAMT", srsInventoryReqSave.TOTAMT, OracleMappingType.Double, ParameterDirection.Input);
                _dynamicParameters.Add(":VENDRNM", srsInventoryReqSave.VENDRNM, OracleMappingType.Varchar2, ParameterDirection.Input);
                // MSG1 and MSG2 are 500-character output buffers that are returned to the caller
                // only when the save succeeds.
                _dynamicParameters.Add(":MSG1", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                _dynamicParameters.Add(":MSG2", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                _dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // SAVE_INV declares no cursor, so _queryOutput is never read; the outcome is
                // carried entirely by the three string outputs.
                var _queryOutput = DbConnection.QueryMultiple("cp_srs_inventory_req.SAVE_INV", _dynamicParameters, commandType: CommandType.StoredProcedure);
                var _MSG1 = _dynamicParameters.Get<string>("@MSG1");
                var _MSG2 = _dynamicParameters.Get<string>("@MSG2");
                var _procErrMsg = _dynamicParameters.Get<string>("@ERRMSG");
                // Success here means ERRMSG equals exactly "DONE"; a null ERRMSG also fails this
                // test, which differs from the lookup methods. On failure, only Status_Message is
                // set; no Status_Code is assigned, and MSG1 and MSG2 are not copied.
                if (_procErrMsg != "DONE")
                {
                    _error.Status_Message = _procErrMsg;
                    _result.Error = _error;
                }
                else
                {
                    // On success, Error is not assigned by this method; the caller receives the
                    // two procedure messages.
                    _result.MSG1 = _MSG1;
                    _result.MSG2 = _MSG2;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }


    }
}
