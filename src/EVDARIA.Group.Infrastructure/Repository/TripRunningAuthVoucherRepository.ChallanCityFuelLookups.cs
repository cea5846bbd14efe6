/*
 * Runs five Oracle stored-procedure lookups and returns each result as a DataTable. Every method
 * follows the same steps: bind its inputs as Varchar2, bind one RefCursor output and a
 * 500-character ERRMSG output, then run the procedure through Dapper's QueryMultiple on the shared
 * DbConnection. After that it reads ERRMSG. A non-null message becomes a one-row table with a
 * single Status_Message column; otherwise the cursor rows are loaded into the table. Callers must
 * inspect the columns to tell an error result from a data result.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository :BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        /// <summary>
        /// Calls SHOW_IDCLN for a branch code and lorry number and returns one of three shapes: a
        /// Status_Message table when ERRMSG is set, a table with the cursor's own columns and rows,
        /// or an empty table with no columns when the cursor has no rows.
        /// </summary>
        public DataTable TripRunningAuthVoucherIdCln(Common.RequestModel.TripRunningAuthVoucherIdClnRequestVM inputParameter)
        {
            try
            {
                // obj only carries the message into the row; it is never returned.
                ErrorModelcs obj = new ErrorModelcs();
                var tableResult = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LRYNO", inputParameter.LorryNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The cursor is bound with a null value and filled by the procedure; QueryMultiple
                // exposes it as its result grid.
                parameters.Add(":CLN_CUR", null, dbType: OracleMappingType.RefCursor, ParameterDirection.Output);
                // The output buffer is sized to 500 characters, so the message the procedure sends
                // back has to fit in it.
                parameters.Add(":ERRMSG", null, dbType: OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var returnValue = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.SHOW_IDCLN", param: parameters, commandType: CommandType.StoredProcedure);
                // Any non-null message, whatever its text, takes the error branch, and the cursor
                // is then never read.
                string message = parameters.Get<string>("@ERRMSG");
                if (message != null)
                {
                    obj.Status_Message = message;
                    DataRow dr = null;
                    DataColumn column = new DataColumn("Status_Message");
                    // Type.GetType("System.String") resolves to typeof(string), so the column
                    // holds the message as a string.
                    column.DataType = Type.GetType("System.String");
                    tableResult.Columns.Add(column);
                    dr = tableResult.NewRow();
                    // Index 0 is the only column, so a message m gives Rows.Count == 1 and
                    // Rows[0]["Status_Message"] == m.
                    dr[0] = obj.Status_Message;
                    tableResult.Rows.Add(dr);

                }
                else
                {
                    // The grid reader keeps its underlying data reader in a non-public instance
                    // field named "reader". Reflection pulls it out so DataTable.Load can consume
                    // the RefCursor with its own column names and types instead of Dapper's
                    // mapping. If no field by that name exists, GetField returns null, this line
                    // throws, and the catch rethrows it.
                    var reader = returnValue.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(returnValue);
                    // The cast expects the Oracle managed driver's reader; any other reader type
                    // throws InvalidCastException.
                    var cursor = ((Oracle.ManagedDataAccess.Client.OracleDataReader)reader);
                    // When the cursor is empty, Load is skipped, so the table comes back with
                    // neither rows nor columns.
                    if (cursor.HasRows)
                    {
                        tableResult.Load(cursor);
                    }


                }
                return tableResult;


            }
            catch (Exception)
            {
                // throw; rethrows with the original stack trace; nothing is logged or wrapped
                // here.
                throw;
            }
        }

        /// <summary>
        /// Same flow as TripRunningAuthVoucherIdCln, but it calls GET_TOCITY_ID with a division
        /// code and ToBranchCode, and the cursor is bound as CITY_CUR.
        /// </summary>
        public DataTable TripRunningAuthVoucherToCity(Common.RequestModel.TripRunningAuthVoucherToCityRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs obj = new ErrorModelcs();
                var tableResult = new DataTable();
                var parameters = new OracleDynamicParameters();
                // Each request model names its division property differently (divCode here,
                // DivisionCode and DivCode below), so a binding line copied between methods needs
                // its property renamed.
                parameters.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TOBRN", inputParameter.ToBranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":CITY_CUR", null, dbType: OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, dbType: OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var returnValue = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.GET_TOCITY_ID", param: parameters, commandType: CommandType.StoredProcedure);
                string message = parameters.Get<string>("@ERRMSG");
                if (message != null)
                {
                    // The error table built here has the same single Status_Message column as in
                    // the other four methods.
                    obj.Status_Message = message;
                    DataRow dr = null;
                    DataColumn column = new DataColumn("Status_Message");
                    column.DataType = Type.GetType("System.String");
                    tableResult.Columns.Add(column);
                    dr = tableResult.NewRow();
                    dr[0] = obj.Status_Message;
                    tableResult.Rows.Add(dr);

                }
                else
                {
                    // Same reflective read of the grid's private reader as in
                    // TripRunningAuthVoucherIdCln.
                    var reader = returnValue.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(returnValue);
                    var cursor = ((Oracle.ManagedDataAccess.Client.OracleDataReader)reader);
                    if (cursor.HasRows)
                    {
                        tableResult.Load(cursor);
                    }


                }
                // The result is either the error table or the loaded cursor, never both.
                return tableResult;


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Takes only the division code and calls GET_IDFUEL_INFO, with the cursor bound as
        /// IDFUEL_CUR.
        /// </summary>
        public DataTable TripRunningAuthVoucherIdFuelInfo(Common.RequestModel.TripRunningAuthVoucherIdFuelInfoRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs obj = new ErrorModelcs();
                var tableResult = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":IDFUEL_CUR", null, dbType: OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, dbType: OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var returnValue = DbConnection.QueryMultiple("cp_tev_ibl_obl.GET_IDFUEL_INFO", param: parameters, commandType: CommandType.StoredProcedure);
                // The name read back differs only in prefix from the ":ERRMSG" added above,
                // matching the pattern in every method here.
                string message = parameters.Get<string>("@ERRMSG");
                if (message != null)
                {
                    obj.Status_Message = message;
                    DataRow dr = null;
                    DataColumn column = new DataColumn("Status_Message");
                    column.DataType = Type.GetType("System.String");
                    tableResult.Columns.Add(column);
                    dr = tableResult.NewRow();
                    dr[0] = obj.Status_Message;
                    tableResult.Rows.Add(dr);

                }
                else
                {
                    // The reflected reader is the one holding IDFUEL_CUR, since it is the only
                    // cursor bound.
                    var reader = returnValue.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(returnValue);
                    var cursor = ((Oracle.ManagedDataAccess.Client.OracleDataReader)reader);
                    if (cursor.HasRows)
                    {
                        tableResult.Load(cursor);
                    }


                }
                // An empty table with no columns here means the procedure reported no error and
                // returned no rows.
                return tableResult;


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls IDTEV_PAID_BRANCH with three inputs and returns the PAIDBRN_CUR rows.
        /// </summary>
        public DataTable TripRunningAuthVoucherIdTevPaidBranch(Common.RequestModel.TripRunningAuthVoucherIdTevPaidBranchRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs obj = new ErrorModelcs();
                var tableResult = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIVCD", inputParameter.DivCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FLEETBRN", inputParameter.FleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                // DPRBRANCH is filled from BranchCode, not from a property of the same name.
                parameters.Add(":DPRBRANCH", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":PAIDBRN_CUR", null, dbType: OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, dbType: OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var returnValue = DbConnection.QueryMultiple("cp_tev_ibl_obl.IDTEV_PAID_BRANCH", param: parameters, commandType: CommandType.StoredProcedure);
                // A message short-circuits the lookup even if the procedure also opened the
                // cursor.
                string message = parameters.Get<string>("@ERRMSG");
                if (message != null)
                {
                    obj.Status_Message = message;
                    DataRow dr = null;
                    DataColumn column = new DataColumn("Status_Message");
                    column.DataType = Type.GetType("System.String");
                    tableResult.Columns.Add(column);
                    dr = tableResult.NewRow();
                    dr[0] = obj.Status_Message;
                    tableResult.Rows.Add(dr);

                }
                else
                {
                    // The reader is taken from the grid without reading any grid first, so the
                    // first cursor's rows reach Load untouched.
                    var reader = returnValue.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(returnValue);
                    var cursor = ((Oracle.ManagedDataAccess.Client.OracleDataReader)reader);
                    if (cursor.HasRows)
                    {
                        tableResult.Load(cursor);
                    }
                }
                // The branches before this line each leave the table in exactly one of the three
                // shapes described for TripRunningAuthVoucherIdCln.
                return tableResult;


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls GET_FUEL_BRN with a division code and a from/to city pair, returning the
        /// FUELBRNCUR rows.
        /// </summary>
        public DataTable TripRunningAuthVoucherGetFuelBranch(Common.RequestModel.TripRunningAuthVoucherGetFuelBranchRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs obj = new ErrorModelcs();
                var tableResult = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIVCD", inputParameter.DivCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FCITY", inputParameter.Fcity, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Fcity and Tcity are passed as strings without checks, so null or empty values go
                // to the procedure as they are.
                parameters.Add(":TCITY", inputParameter.Tcity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FUELBRNCUR", null, dbType: OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, dbType: OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var returnValue = DbConnection.QueryMultiple("cp_tev_ibl_obl.GET_FUEL_BRN", param: parameters, commandType: CommandType.StoredProcedure);
                // Same error check as the other methods: any non-null ERRMSG replaces the data
                // with a message table.
                string message = parameters.Get<string>("@ERRMSG");
                if (message != null)
                {
                    obj.Status_Message = message;
                    DataRow dr = null;
                    DataColumn column = new DataColumn("Status_Message");
                    column.DataType = Type.GetType("System.String");
                    tableResult.Columns.Add(column);
                    dr = tableResult.NewRow();
                    dr[0] = obj.Status_Message;
                    tableResult.Rows.Add(dr);

                }
                else
                {
                    // As in the other methods, the private "reader" field is the only way this
                    // code reaches the cursor.
                    var reader = returnValue.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(returnValue);
                    var cursor = ((Oracle.ManagedDataAccess.Client.OracleDataReader)reader);
                    if (cursor.HasRows)
                    {
                        // DataTable.Load reads the cursor to its end, consuming all its rows into
                        // the table.
                        tableResult.Load(cursor);
                    }
                }
                // The caller receives a DataTable whose columns it must inspect to tell an error
                // from data.
                return tableResult;


            }
            catch (Exception)
            {
                // Failures from binding, the procedure call or reflection all reach the caller
                // unchanged.
                throw;
            }
        }
    }
}
