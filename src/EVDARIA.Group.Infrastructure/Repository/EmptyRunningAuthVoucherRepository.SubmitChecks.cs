/*
 * Runs stored procedures in the Oracle package cp_erav_pkg through Dapper and turns their output
 * into toll amounts, data tables or a status message for the empty running authorisation voucher
 * checks. Each method binds the request's fields as input parameters, declares an ERRMSG output,
 * and runs the procedure with QueryMultiple. It then reads the outputs once the call returns. A
 * non-null ERRMSG always takes the place of the normal result. The three table methods also
 * declare a DTL_CUR ref cursor and load its rows into a DataTable.
 */
using Dapper;
using Dapper.Oracle;
using System;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.EmptyRunningAuthVoucherDataVM;
using EVDARIA.Group.Common.RequestModel;
using System.Data;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EmptyRunningAuthVoucherRepository : BaseRepository<EmptyRunningAuthVoucherDataVM>,IEmptyRunningAuthVoucherRepository
    {
        /// <summary>
        /// Fetches the four toll amounts for a fleet number, model and city. The result carries
        /// either these amounts or an Error, never both.
        /// </summary>
        public EmptyRunningAuthVoucherTollList getEmptyRunningAuthVoucherTollData(EmptyRunningAuthVoucherRequestVM.EmptyRunningAuthVoucherReqToll inputParameter)
        {
            try
            {
                ErrorModelcs dataError = new ErrorModelcs();
                EmptyRunningAuthVoucherTollList output = new EmptyRunningAuthVoucherTollList();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MODEL", inputParameter.model, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":CITY", inputParameter.city, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The four amount outputs are declared with null values; the procedure fills them
                // in, and they are read back after the call.
                parameters.Add(":TOLLCASH", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":CASH_TOLL_AMT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":TOLLAMT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":FTAGAMT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // QueryMultiple runs the procedure at once. No result set is read here; only the
                // output parameters are used.
                using var gridReader = DbConnection.QueryMultiple("cp_erav_pkg.GET_TOLLDTL", parameters, commandType: CommandType.StoredProcedure);

                var TOLLCASH = parameters.Get<double>("@TOLLCASH");
                var CASH_TOLL_AMT = parameters.Get<double>("@CASH_TOLL_AMT");
                var TOLLAMT = parameters.Get<double>("@TOLLAMT");
                var FTAGAMT = parameters.Get<double>("@FTAGAMT");
                var Status_Message = parameters.Get<string>("@ERRMSG");

                // Any non-null message counts as failure, whatever its text. The amounts already
                // read are then dropped, and Error carries the message instead.
                if (Status_Message != null)
                {
                    dataError.Status_Message = Status_Message;
                    output.Error = dataError;
                }
                else
                {
                    // Success path: Error stays as the fresh object's default, and only the amount
                    // fields are set.
                    output.TOLLCASH = TOLLCASH;
                    output.CASH_TOLL_AMT = CASH_TOLL_AMT;
                    output.TOLLAMT= TOLLAMT;
                    output.FTAGAMT = FTAGAMT;
                }


                return output;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the rows the procedure FUEL_BRN_CHNG puts in DTL_CUR, for a type, fuel branch,
        /// from and to cities and a division code. On failure it returns a one-row table holding
        /// the message instead.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherFuelBrnData(EmptyRunningAuthVoucherRequestVM.EmptyRunningAuthVoucherReqFuelBrn inputParameter)
        {
            try
            {
                ErrorModelcs dataError = new ErrorModelcs();
                DataTable output = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":TYP", inputParameter.type, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FUELBRN", inputParameter.fuelBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // A RefCursor output parameter makes the procedure's cursor come back as the
                // result set behind the grid reader, and the else branch below loads it.
                parameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                using var gridReader = DbConnection.QueryMultiple("cp_erav_pkg.FUEL_BRN_CHNG", parameters, commandType: CommandType.StoredProcedure);

                var Status_Message = parameters.Get<string>("@ERRMSG");

                // Failure shape: a table with a single string column named Status_Message and one
                // row. A caller sees the same DataTable type either way and must check for this
                // shape.
                if (Status_Message != null)
                {
                    dataError.Status_Message = Status_Message;

                    DataRow dr = null;

                    System.Data.DataColumn dc = new System.Data.DataColumn("Status_Message");
                    // Type.GetType("System.String") resolves to typeof(string), so the column
                    // holds text.
                    dc.DataType = System.Type.GetType("System.String");
                    output.Columns.Add(dc);
                    dr = output.NewRow();
                    // Index 0 is the only column just added, Status_Message.
                    dr[0] = dataError.Status_Message;
                    output.Rows.Add(dr);
                }
                else
                {
                    // Dapper's GridReader keeps its data reader in a non-public field named
                    // reader, and reflection pulls it out as an OracleDataReader so that
                    // DataTable.Load can read the cursor. The using var declaration disposes the
                    // grid reader only at the end of the method, so the reader is still open when
                    // Load runs.
                    var dataReceived = (Oracle.ManagedDataAccess.Client.OracleDataReader)gridReader.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(gridReader);

                    // An empty cursor skips Load, so the returned table has no columns and no
                    // rows.
                    if (dataReceived.HasRows)
                    {
                        output.Load(dataReceived);
                    }
                }


                return output;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern as the fuel branch method, but with one input, the vehicle number, and the
        /// procedure GET_FITNESSALERT. The result is the cursor's rows, an empty table, or the
        /// one-row Status_Message table.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherFitnessAlertData(EmptyRunningAuthVoucherRequestVM.EmptyRunningAuthVoucherReqFitnessAlert inputParameter)
        {
            try
            {
                ErrorModelcs dataError = new ErrorModelcs();
                DataTable output = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":VEHNO", inputParameter.vehNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                using var gridReader = DbConnection.QueryMultiple("cp_erav_pkg.GET_FITNESSALERT", parameters, commandType: CommandType.StoredProcedure);

                var Status_Message = parameters.Get<string>("@ERRMSG");

                if (Status_Message != null)
                {
                    dataError.Status_Message = Status_Message;

                    DataRow dr = null;

                    System.Data.DataColumn dc = new System.Data.DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    output.Columns.Add(dc);
                    dr = output.NewRow();
                    dr[0] = dataError.Status_Message;
                    output.Rows.Add(dr);
                }
                else
                {
                    // Same reflection on the grid reader's non-public reader field as in the fuel
                    // branch method, so the DTL_CUR rows can be loaded into the DataTable.
                    var dataReceived = (Oracle.ManagedDataAccess.Client.OracleDataReader)gridReader.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(gridReader);

                    if (dataReceived.HasRows)
                    {
                        output.Load(dataReceived);
                    }
                }


                return output;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern keyed by fleet number alone, using the procedure CHK_ERAVALLOWED. The
        /// procedure's cursor rows come back as a DataTable, and a non-null message comes back as
        /// the one-row Status_Message table.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherERAVAllowedData(EmptyRunningAuthVoucherRequestVM.EmptyRunningAuthVoucherReqERAVAllowed inputParameter)
        {
            try
            {
                ErrorModelcs dataError = new ErrorModelcs();
                DataTable output = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":FLTNO", inputParameter.fleetNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                using var gridReader = DbConnection.QueryMultiple("cp_erav_pkg.CHK_ERAVALLOWED", parameters, commandType: CommandType.StoredProcedure);

                var Status_Message = parameters.Get<string>("@ERRMSG");

                if (Status_Message != null)
                {
                    dataError.Status_Message = Status_Message;

                    DataRow dr = null;

                    System.Data.DataColumn dc = new System.Data.DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    output.Columns.Add(dc);
                    dr = output.NewRow();
                    dr[0] = dataError.Status_Message;
                    output.Rows.Add(dr);
                }
                else
                {
                    // The reader is taken from the grid reader by reflection here too, and Load
                    // fills the table only when the cursor has rows.
                    var dataReceived = (Oracle.ManagedDataAccess.Client.OracleDataReader)gridReader.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(gridReader);

                    if (dataReceived.HasRows)
                    {
                        output.Load(dataReceived);
                    }
                }


                return output;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the submit check for a fleet branch, first driver, fleet number and destination
        /// branch. No data is returned, only an ErrorModelcs whose Status_Message is set when the
        /// procedure reports one.
        /// </summary>
        public ErrorModelcs EmptyRunningAuthVoucherSubmitCheck(EmptyRunningAuthVoucherRequestVM.EmptyRunningAuthVoucherReqSubmitCheck inputParameter)
        {
            try
            {
                ErrorModelcs output = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DRVR1", inputParameter.driver1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TOBRN", inputParameter.toBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string procedureName = "cp_erav_pkg.BTN_SUBMIT_CHK";

                // The grid reader is opened only to run the procedure, and its results are never
                // read.
                using var gridReader = DbConnection.QueryMultiple(procedureName, parameters, commandType: CommandType.StoredProcedure);

                var Status_Message = parameters.Get<string>("@ERRMSG");

                // When ERRMSG is null, the new ErrorModelcs is returned as it was built, and the
                // caller must treat that as a passed check.
                if (Status_Message != null)
                {
                    output.Status_Message = Status_Message;
                }


                return output;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
    }
}
