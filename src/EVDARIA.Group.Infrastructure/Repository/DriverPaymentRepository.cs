/*
 * Runs Oracle stored procedures in the CP_TCS_FLT_DRIVER package through Dapper to load
 * driver-payment lookup and grid rows, and to submit a batch of payments. The five read methods
 * share one pattern: they bind request fields as inputs, add a ref-cursor output P_DATA and a
 * 500-character output MSG, run the procedure with QueryMultiple, and check MSG before reading the
 * cursor. A non-null MSG becomes the Status_Message of an ErrorModelcs attached to the result. An
 * empty cursor becomes "No Data Found", and otherwise the rows are attached. The save method sends
 * its rows as parallel PL/SQL associative arrays and returns only the procedure's message.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.Core;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentBankCodeVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentBindGridDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentDrpBranchVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentExportDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentPayModeVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Each method is independent and keeps no state between calls. DbConnection is not declared in
    /// this class, so it comes from the base type.
    /// </summary>
    public class DriverPaymentRepository : BaseRepository<ErrorModelcs>, IDriverPaymentRepository
    {
        /// <summary>
        /// Loads bank code rows for a bank code and branch through BNK_CODE. The returned list
        /// carries either the rows or an Error, not both, so callers should test Error before
        /// reading driverPaymentBankCodes.
        /// </summary>
        public DriverPaymentBankCodeList DriverPaymentBankCode(DriverPaymentBankCodeRequestVM inputParameter)
        {
            try
            {
                // _error is attached to the result only when MSG is set or the cursor is empty. On
                // success, Error is left unassigned by this method.
                ErrorModelcs _error = new ErrorModelcs();
                DriverPaymentBankCodeList _DriverPaymentBankCodeList = new DriverPaymentBankCodeList();

                List<DriverPaymentBankCode> _DriverPaymentBankCode = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_BNKCD", inputParameter.BankCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);

                // P_DATA is declared as a ref-cursor output so that the cursor the procedure opens
                // comes back as the first result set of QueryMultiple. MSG's size of 500 is the
                // buffer given to the output string.
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string _storedProcedureName = "CP_TCS_FLT_DRIVER.BNK_CODE";
                // Outputs are taken from the parameter bag after this call returns, and the cursor
                // is read from the grid reader _dr.
                var _dr = DbConnection.QueryMultiple(_storedProcedureName, parameters, commandType: CommandType.StoredProcedure);

                // Any non-null MSG text is treated as an error, even text that reports success,
                // and the cursor is then never read. The data property stays unassigned in that
                // case.
                string _message = parameters.Get<string>("@MSG");
                if (_message != null)
                {
                    _error.Status_Message = _message;
                    _DriverPaymentBankCodeList.Error = _error;
                }
                else
                {
                    // Dapper maps cursor columns to DriverPaymentBankCode properties by name.
                    // ToList materialises the rows so that Count can be checked.
                    _DriverPaymentBankCode = _dr.Read<DriverPaymentBankCode>().ToList();

                    // For example, a branch with no matching banks yields an empty list.
                    // Status_Message is then "No Data Found" and driverPaymentBankCodes is never
                    // assigned.
                    if (_DriverPaymentBankCode.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _DriverPaymentBankCodeList.Error = _error;
                    }
                    else
                    {
                        _DriverPaymentBankCodeList.driverPaymentBankCodes = _DriverPaymentBankCode;
                    }

                }
                return _DriverPaymentBankCodeList;
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace, so database, parameter and mapping
                // failures reach the caller unchanged.
                throw;
            }

        }

        /// <summary>
        /// Loads grid rows for a customer code and branch through GRID_DATA. It uses the same
        /// MSG-first, empty-means-"No Data Found" flow as the bank code lookup.
        /// </summary>
        public DriverPaymentBindGridDataList DriverPaymentBindGridData(DriverPaymentBindGridDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                DriverPaymentBindGridDataList _DriverPaymentBindGridDataList = new DriverPaymentBindGridDataList();

                List<DriverPaymentBindGridData> _DriverPaymentBindGridData = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_CCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string _storedProcedureName = "CP_TCS_FLT_DRIVER.GRID_DATA";
                // The procedure must open P_DATA whenever it leaves MSG null, because the cursor
                // is read only on that path.
                var _dr = DbConnection.QueryMultiple(_storedProcedureName, parameters, commandType: CommandType.StoredProcedure);

                string _message = parameters.Get<string>("@MSG");
                if (_message != null)
                {
                    _error.Status_Message = _message;
                    _DriverPaymentBindGridDataList.Error = _error;
                }
                else
                {
                    // Rows map to DriverPaymentBindGridData by column name, so a renamed column in
                    // the procedure would leave the matching property at its default.
                    _DriverPaymentBindGridData = _dr.Read<DriverPaymentBindGridData>().ToList();

                    // A zero count sets Error instead of attaching an empty list, so
                    // driverPaymentBindGridDatas is assigned only when at least one row came back.
                    if (_DriverPaymentBindGridData.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _DriverPaymentBindGridDataList.Error = _error;
                    }
                    else
                    {
                        _DriverPaymentBindGridDataList.driverPaymentBindGridDatas = _DriverPaymentBindGridData;
                    }

                }
                return _DriverPaymentBindGridDataList;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Loads branch rows for the drop-down through DRP_BRN. Branch code is its only input,
        /// bound by the name V_BRN.
        /// </summary>
        public DriverPaymentDrpBranchList DriverPaymentDrpBranch(DriverPaymentDrpBranchRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                DriverPaymentDrpBranchList _DriverPaymentDrpBranchList = new DriverPaymentDrpBranchList();

                List<DriverPaymentDrpBranch> _DriverPaymentDrpBranch = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string _storedProcedureName = "CP_TCS_FLT_DRIVER.DRP_BRN";
                var _dr = DbConnection.QueryMultiple(_storedProcedureName, parameters, commandType: CommandType.StoredProcedure);

                // The result is decided by MSG first, then by the row count, in the same order as
                // the other read methods.
                string _message = parameters.Get<string>("@MSG");
                if (_message != null)
                {
                    _error.Status_Message = _message;
                    _DriverPaymentDrpBranchList.Error = _error;
                }
                else
                {
                    _DriverPaymentDrpBranch = _dr.Read<DriverPaymentDrpBranch>().ToList();

                    if (_DriverPaymentDrpBranch.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _DriverPaymentDrpBranchList.Error = _error;
                    }
                    else
                    {
                        // Rows are attached only when at least one came back.
                        _DriverPaymentDrpBranchList.driverPaymentDrpBranches = _DriverPaymentDrpBranch;
                    }

                }
                return _DriverPaymentDrpBranchList;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Loads export rows through BTN_EXPORT, filtered by RegionCode and AcntrCode bound as
        /// V_REGN and V_ACNTR.
        /// </summary>
        public DriverPaymentExportDataList DriverPaymentExportData(DriverPaymentExportDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                DriverPaymentExportDataList _DriverPaymentExportDataList = new DriverPaymentExportDataList();

                List<DriverPaymentExportData> _DriverPaymentExportData = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string _storedProcedureName = "CP_TCS_FLT_DRIVER.BTN_EXPORT";
                var _dr = DbConnection.QueryMultiple(_storedProcedureName, parameters, commandType: CommandType.StoredProcedure);

                string _message = parameters.Get<string>("@MSG");
                // A message from the procedure stops the cursor read, and driverPaymentExportDatas
                // is not assigned.
                if (_message != null)
                {
                    _error.Status_Message = _message;
                    _DriverPaymentExportDataList.Error = _error;
                }
                else
                {
                    // Every export row is materialised into memory at once by ToList before it is
                    // returned.
                    _DriverPaymentExportData = _dr.Read<DriverPaymentExportData>().ToList();

                    if (_DriverPaymentExportData.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _DriverPaymentExportDataList.Error = _error;
                    }
                    else
                    {
                        _DriverPaymentExportDataList.driverPaymentExportDatas = _DriverPaymentExportData;
                    }

                }
                return _DriverPaymentExportDataList;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Loads pay-mode rows through PAY_MODE for a pay mode and branch, using the same flow as
        /// the other read methods.
        /// </summary>
        public DriverPaymentPayModeList DriverPaymentPayMode(DriverPaymentPayModeRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                DriverPaymentPayModeList _DriverPaymentPayModeList = new DriverPaymentPayModeList();

                List<DriverPaymentPayMode> _DriverPaymentPayMode = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_PAYMODE", inputParameter.PayMode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string _storedProcedureName = "CP_TCS_FLT_DRIVER.PAY_MODE";
                var _dr = DbConnection.QueryMultiple(_storedProcedureName, parameters, commandType: CommandType.StoredProcedure);

                string _message = parameters.Get<string>("@MSG");
                if (_message != null)
                {
                    _error.Status_Message = _message;
                    _DriverPaymentPayModeList.Error = _error;
                }
                else
                {
                    _DriverPaymentPayMode = _dr.Read<DriverPaymentPayMode>().ToList();

                    // For example, a pay mode with no rows for the branch produces an Error of "No
                    // Data Found" instead of an empty driverPaymentPayModes list.
                    if (_DriverPaymentPayMode.Count == 0)
                    {
                        _error.Status_Message = "No Data Found";
                        _DriverPaymentPayModeList.Error = _error;
                    }
                    else
                    {
                        _DriverPaymentPayModeList.driverPaymentPayModes = _DriverPaymentPayMode;
                    }

                }
                return _DriverPaymentPayModeList;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Submits one payment header with its voucher rows through BTN_SUBMIT in a single call.
        /// The returned ErrorModelcs holds the procedure's MSG, if any.
        /// </summary>
        public ErrorModelcs DriverPaymentSaveData(DriverPaymentSaveDataRequestVM inputParameter)
        {
            try
            {

                // The three arrays are built from driverPaymentSaveDatas in list order, so index i
                // of V_RFID, V_VOUNO and V_VOUDT describes the same row. For example, rows (R1,
                // 101, d1) and (R2, 102, d2) give [R1, R2], [101, 102] and [d1, d2]. A null or
                // empty list makes all three arrays null.
                var _RefId = inputParameter.driverPaymentSaveDatas != null && inputParameter.driverPaymentSaveDatas.Count > 0 ? inputParameter.driverPaymentSaveDatas.Select(s => s.RefId).ToArray() : null;
                var _VoucherNo = inputParameter.driverPaymentSaveDatas != null && inputParameter.driverPaymentSaveDatas.Count > 0 ? inputParameter.driverPaymentSaveDatas.Select(s => s.VoucherNo).ToArray() : null;
                var _VoucherDate = inputParameter.driverPaymentSaveDatas != null && inputParameter.driverPaymentSaveDatas.Count > 0 ? inputParameter.driverPaymentSaveDatas.Select(s => s.VoucherDate).ToArray() : null;

                var _DriverPaymentSaveDataList = new ErrorModelcs();

                var _DriverPaymentSaveData = new OracleDynamicParameters();
                // Header fields are bound as Varchar2 scalars, so ChqDate is passed in its string
                // form and any conversion is left to the procedure.
                _DriverPaymentSaveData.Add(":V_TRANTYP", inputParameter.TransType, OracleMappingType.Varchar2, ParameterDirection.Input);
                _DriverPaymentSaveData.Add(":V_CHQNO", inputParameter.ChqNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                _DriverPaymentSaveData.Add(":V_BRN", inputParameter.Brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                _DriverPaymentSaveData.Add(":LGNUSR", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                _DriverPaymentSaveData.Add(":V_PAYMD", inputParameter.PayMode, OracleMappingType.Varchar2, ParameterDirection.Input);
                _DriverPaymentSaveData.Add(":V_BNKCD", inputParameter.BankCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                _DriverPaymentSaveData.Add(":V_BANKACNO", inputParameter.BankAcNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                _DriverPaymentSaveData.Add(":V_CHQDT", inputParameter.ChqDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Binding as a PL/SQL associative array passes the whole array as one table
                // parameter, so every row reaches the procedure in a single round trip.
                _DriverPaymentSaveData.Add(":V_RFID", _RefId, OracleMappingType.Varchar2, ParameterDirection.Input,collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // Voucher numbers are bound as Double, so every VoucherNo value must be
                // convertible to a number when the command runs.
                _DriverPaymentSaveData.Add(":V_VOUNO", _VoucherNo, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                _DriverPaymentSaveData.Add(":V_VOUDT", _VoucherDate, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                // BTN_SUBMIT has no cursor parameter, so MSG is the procedure's only result.
                _DriverPaymentSaveData.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string _storedProcedureName = "CP_TCS_FLT_DRIVER.BTN_SUBMIT";
                // Whatever the procedure writes through its statements takes effect inside this
                // one call, and only MSG is inspected afterwards.
                var _dr = DbConnection.QueryMultiple(_storedProcedureName, _DriverPaymentSaveData, commandType: CommandType.StoredProcedure);

                string _message = _DriverPaymentSaveData.Get<string>("@MSG");
                // A non-null MSG is copied into Status_Message. When MSG is null, the fresh
                // ErrorModelcs is returned with nothing set by this method, and callers can take
                // that to mean the procedure reported no message.
                if (_message != null)
                {
                    _DriverPaymentSaveDataList.Status_Message = _message;
                }
                else
                {

                }
              
                return _DriverPaymentSaveDataList;
            }
            catch (Exception)
            {
                // Database and binding exceptions, such as a VoucherNo that cannot be converted,
                // propagate to the caller with their original stack trace.
                throw;
            }

        }
    }
}
