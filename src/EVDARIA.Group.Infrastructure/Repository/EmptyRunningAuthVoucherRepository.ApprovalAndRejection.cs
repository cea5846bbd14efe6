/*
 * Runs five stored procedures in the Oracle package cp_erav_pkg and turns their output into
 * results for the empty running authorization voucher screens. Each method follows the same path:
 * bind input values and output parameters, execute through the inherited DbConnection with
 * QueryMultiple, then read ERRMSG. A non-null ERRMSG sends the text back inside the normal return
 * type, and no rows are read. Otherwise the ref cursors are read, into a DataTable through the raw
 * Oracle reader or into typed lists through Dapper. The methods share only the connection, and
 * none needs another to run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static EVDARIA.Group.Common.RequestModel.EmptyRunningAuthVoucherRequestVM;
using EVDARIA.Group.Core.DataAccess.EntityModels;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper;
using Dapper.Oracle;
using Oracle.ManagedDataAccess.Client;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EmptyRunningAuthVoucherRepository : BaseRepository<EmptyRunningAuthVoucherDataVM>, IEmptyRunningAuthVoucherRepository
    {
        /// <summary>
        /// Fetches area pincodes for a division, type, state, district and city. The result is
        /// either the rows of the PIN_CUR cursor or a one-row table holding the error text, so
        /// callers must check for a Status_Message column.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherPINCODEData(EmptyRunningAuthVoucherReqPINCODE inputParameter)
        {
            try
            {
                ErrorModelcs errorMessage = new ErrorModelcs();
                DataTable dataTable = new DataTable();

                // The names after the prefix must match the procedure's argument names. PIN_CUR
                // returns the result set, and ERRMSG is capped at 500 characters.
                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":TYP", inputParameter.Type       , OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":STATECD", inputParameter.stateCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DIST", inputParameter.District, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":VCITY", inputParameter.City, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":PIN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":ERRMSG", direction: ParameterDirection.Output, size: 500, dbType: OracleMappingType.Varchar2);

                // Output values are filled in only after this call. The using keeps the grid
                // reader open until the method returns, which the later DataTable.Load needs.
                using var results = DbConnection.QueryMultiple("cp_erav_pkg.GET_AREA_PINCODE", param, commandType: CommandType.StoredProcedure);

                // The value is looked up with an '@' prefix though it was added with ':', so the
                // lookup goes by the name itself.
                var errMsg = param.Get<string>("@ERRMSG");
                if (errMsg != null)
                {
                    errorMessage.Status_Message = errMsg;
                    // Error text goes into the same return type. For example, ERRMSG "X" yields
                    // one column, Status_Message, and one row holding "X".
                    DataRow row = null;
                    DataColumn dataColumn1 = new DataColumn("Status_Message");
                    dataColumn1.DataType = Type.GetType("System.String");                    
                    dataTable.Columns.Add(dataColumn1);                    
                    row = dataTable.NewRow();
                    row[0] = errorMessage.Status_Message;
                    dataTable.Rows.Add(row);
                }
                else
                {
                    // DataTable.Load needs an IDataReader, so this pulls the grid reader's private
                    // "reader" field by reflection. That type must have a non-public instance
                    // field with that name, or GetField returns null and this line throws.
                    var reader = (OracleDataReader)results.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(results);
                    // With no rows, the table is returned with no columns and no rows.
                    if (reader.HasRows)
                    {
                        dataTable.Load(reader);
                    }
                }
                return dataTable;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Fetches one vendor diesel rate for a branch, voucher date and cost code. The returned
        /// object carries either Error or DSL_RATE, never both.
        /// </summary>
        public EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherRateDSLList getEmptyRunningAuthVoucherVendorRateDSL(EmptyRunningAuthVoucherReqRateDSL inputParameter)
        {
            try
            {
                ErrorModelcs errorMessage = new ErrorModelcs();
                EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherRateDSLList lists = new EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherRateDSLList();

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The voucher date is sent as text, so its format must be one the procedure
                // accepts.
                param.Add(":VOUDATE", inputParameter.vouDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":COSTCODE", inputParameter.costCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DSL_RATE", direction: ParameterDirection.Output, size: 500, dbType: OracleMappingType.Double);
                param.Add(":ERRMSG", direction: ParameterDirection.Output, size: 500, dbType: OracleMappingType.Varchar2);

                // No cursor is declared here, so the call only runs the procedure, and all results
                // come from output parameters.
                using var results = DbConnection.QueryMultiple("cp_erav_pkg.GET_VENDOR_RATE_DSL", param, commandType: CommandType.StoredProcedure);

                // The rate is read before the error check, but it is stored only when ERRMSG is
                // null.
                double DSLrate = param.Get<double>("@DSL_RATE");
                string errMsg = param.Get<string>("@ERRMSG");
                if (errMsg != null)
                {
                    errorMessage.Status_Message = errMsg;
                    lists.Error = errorMessage;
                }
                else
                {
                    lists.DSL_RATE = DSLrate;
                }
                return lists;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the approve/reject screen for a division and fleet reference: four cursors of
        /// branch, detail, fuel-branch and stock rows, plus the DSLFLG flag.
        /// </summary>
        public EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAppRejShowList getEmptyRunningAuthVoucherAppRejShowData(EmptyRunningAuthVoucherReqAppRejShowData inputParameter)
        {
            try
            {
                ErrorModelcs errorMessage = new ErrorModelcs();
                EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAppRejShowList lists = new EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAppRejShowList();

                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherBranchDtl> voucherBranchDtls = null;
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAllDtl> voucherAllDtls = null;
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherFuelBranchDtl> voucherFuelBranchDtls = null;
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherVenStockDtl> voucherVenStockDtls = null;

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":FLEETREF", inputParameter.fleetRef, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The four ref cursors come back as result sets in the order they are added here.
                param.Add(":FLEET_BRN_DTLS", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":FUEL_BRN", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":STOCK_DTL", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // DSLFLG is passed through unchanged to the result and is not interpreted in this
                // method.
                param.Add(":DSLFLG", direction: ParameterDirection.Output, size: 500, dbType: OracleMappingType.Varchar2);
                param.Add(":ERRMSG", direction: ParameterDirection.Output, size: 500, dbType: OracleMappingType.Varchar2);

                string procedureName1 = "cp_erav_pkg.APP_REJ_SHOW";
                var results = DbConnection.QueryMultiple(procedureName1, param, commandType: CommandType.StoredProcedure);

                string DSRFLG = param.Get<string>("@DSLFLG");
                string errMsg = param.Get<string>("@ERRMSG");
                if (errMsg != null)
                {
                    errorMessage.Status_Message = errMsg;
                    lists.Error = errorMessage;
                }
                else
                {
                    // Each Read consumes the next result set, so these four calls must keep the
                    // same order as the cursor parameters. Dapper maps columns to properties by
                    // name.
                    voucherBranchDtls = results.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherBranchDtl>().ToList();
                    voucherAllDtls = results.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAllDtl>().ToList();
                    voucherFuelBranchDtls = results.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherFuelBranchDtl>().ToList();
                    voucherVenStockDtls = results.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherVenStockDtl>().ToList();

                    lists.voucherBranchDtls = voucherBranchDtls;
                    lists.voucherAllDtls = voucherAllDtls;
                    lists.voucherFuelBranchDtls = voucherFuelBranchDtls;
                    lists.voucherVenStockDtls = voucherVenStockDtls;
                    // The flag is set only on the success path, so on error DSLFLG stays at its
                    // default.
                    lists.DSLFLG = DSRFLG;
                }
                return lists;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists reference IDs awaiting approval, filtered by four codes. Like the pincode method,
        /// it returns the DTL_CUR rows or a one-row Status_Message table.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherRefIdApprovalData(EmptyRunningAuthVoucherReqRefIdApproval inputParameter)
        {
            try
            {
                ErrorModelcs errorMessage = new ErrorModelcs();
                DataTable dataTable = new DataTable();

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":BRNCD", inputParameter.brnCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":RGNCD", inputParameter.regnCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":CNTRCD", inputParameter.cntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":ERRMSG", direction: ParameterDirection.Output, size: 500, dbType: OracleMappingType.Varchar2);

                using var results = DbConnection.QueryMultiple("cp_erav_pkg.REFIDAPPROVAL", param, commandType: CommandType.StoredProcedure);

                var errMsg = param.Get<string>("@ERRMSG");
                if (errMsg != null)
                {
                    errorMessage.Status_Message = errMsg;
                    // The error table has the same shape as in the pincode method, so one caller
                    // check can handle both methods.
                    DataRow row = null;
                    DataColumn dataColumn1 = new DataColumn("Status_Message");
                    dataColumn1.DataType = Type.GetType("System.String");
                    dataTable.Columns.Add(dataColumn1);
                    row = dataTable.NewRow();
                    row[0] = errorMessage.Status_Message;
                    dataTable.Rows.Add(row);
                }
                else
                {
                    // The same reflection step as above extracts the Oracle reader, so
                    // DataTable.Load keeps the cursor's own column names and types.
                    var reader = (OracleDataReader)results.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(results);
                    if (reader.HasRows)
                    {
                        dataTable.Load(reader);
                    }
                }
                return dataTable;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches mail details for one reference ID from the MAIL_CUR cursor. The Error and
        /// voucherAppRejMAILs properties are set on opposite paths.
        /// </summary>
        public EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAppRejMAILList getEmptyRunningAuthVoucherAppRejMAILData(EmptyRunningAuthVoucherReqMail inputParameter)
        {
            try
            {
                ErrorModelcs errorMessage = new ErrorModelcs();
                EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAppRejMAILList lists = new EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAppRejMAILList();

                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAppRejMAIL> voucherAppRejMAILs = null;

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":REFID", inputParameter.refId, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":MAIL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":ERRMSG", direction: ParameterDirection.Output, size: 500, dbType: OracleMappingType.Varchar2);

                string procedureName1 = "cp_erav_pkg.APP_REJ_MAIL";
                var results = DbConnection.QueryMultiple(procedureName1, param, commandType: CommandType.StoredProcedure);

                string errMsg = param.Get<string>("@ERRMSG");
                if (errMsg != null)
                {
                    errorMessage.Status_Message = errMsg;
                    lists.Error = errorMessage;
                }
                else
                {
                    // Only one cursor is declared, so one Read call drains it. Columns without a
                    // matching property are not mapped.
                    voucherAppRejMAILs = results.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherAppRejMAIL>().ToList();

                    lists.voucherAppRejMAILs = voucherAppRejMAILs;
                }
                return lists;
            }
            catch (Exception ex)
            {
                // Exceptions reach the caller as thrown, so database errors are not turned into
                // Status_Message text.
                throw;
            }
        }
    }
}
