/*
 * Runs two Oracle stored procedures from the CP_CAPA package through Dapper, using the
 * DbConnection inherited from BaseRepository. One procedure reads detail rows for a division,
 * login branch and CnsNo. The other saves a record built from many request fields. Each call binds
 * OracleDynamicParameters, executes through QueryMultiple, then reads the MSG output parameter.
 * For the read, only a null MSG leads to the P_DATA ref cursor rows being loaded into a DataTable.
 */
using System;
using System.Data;
using System.Data.Common;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel.CapaReportRequestVM;
using Dapper.Oracle;
using Dapper;
using Oracle.ManagedDataAccess.Client;
using System.Reflection;
using Oracle.ManagedDataAccess.Types;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class CapaReportRepository : BaseRepository<ErrorModelcs>, ICapaReportRepository
    {
        /// <summary>
        /// Returns one of two shapes: a table with a single Status_Message column and one row
        /// holding MSG, or the rows of the P_DATA cursor. With no message and an empty cursor, the
        /// result is a table with no columns and no rows.
        /// </summary>
        public DataTable CapaReportCnsDtl(CapaReportCnsDtlRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs response = new ErrorModelcs();
                DataTable dtTable = new DataTable();

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LGNBRN", inputParameter.V_LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSNO", inputParameter.CnsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // P_DATA is an output ref cursor with no input value, and it becomes the result
                // set behind the grid reader. MSG needs an explicit size of 500 so that Oracle can
                // return up to 500 characters.
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // QueryMultiple executes the procedure at once, so MSG is already filled when the
                // next line reads it, while the returned grid reader keeps the cursor open.
                var output = DbConnection.QueryMultiple("CP_CAPA.SHOW_DATA", param: parameters, commandType: CommandType.StoredProcedure);
                // Dapper.Oracle strips the leading ':' or '@' from parameter names, so "@MSG"
                // finds the parameter added as ":MSG".
                var msgdata = parameters.Get<string>("@MSG");

                // Any non-null MSG takes this branch and the cursor is never read. For example, a
                // MSG of "X" yields a 1x1 table whose only cell is "X".
                if (msgdata != null)
                {
                    response.Status_Message = msgdata;

                    DataRow row = null;
                    DataColumn column21 = new DataColumn("Status_Message");
                    column21.DataType = System.Type.GetType("System.String");
                    dtTable.Columns.Add(column21);
                    row = dtTable.NewRow();
                    row[0] = response.Status_Message;
                    dtTable.Rows.Add(row);
                }
                else
                {
                    // GridReader keeps its underlying data reader in a non-public instance field
                    // named reader, so that field is fetched by reflection and cast to
                    // OracleDataReader. This relies on that field's name and type inside Dapper.
                    OracleDataReader sqlDataReader = (OracleDataReader)output.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(output);
                    // When HasRows is false, Load is skipped, and since Load is what builds the
                    // schema, the table keeps no columns.
                    if (sqlDataReader.HasRows)
                    {
                        dtTable.Load(sqlDataReader);
                    }
                }
                // Disposing the grid reader closes the cursor, and dtTable stays usable because
                // Load has already copied the rows into it.
                output.Dispose();
                return dtTable;
            }
            catch (Exception)
            {

                // A bare throw rethrows the exception with its original stack trace, adding no
                // logging or wrapping.
                throw;
            }
        }

        //save method

        public ErrorModelcs CapaReportSave(CapaReportSaveRequestVM inputParameter)
        {
            try
            {
                // Returns an ErrorModelcs whose Status_Message is set only when MSG is non-null;
                // otherwise the object is returned as newly constructed.
                ErrorModelcs response = new ErrorModelcs();

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LGNBRN", inputParameter.V_LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSNO", inputParameter.V_CNSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSBRN", inputParameter.V_CNSBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSDT", inputParameter.V_CNSDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BS1", inputParameter.BS1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BS2", inputParameter.BS2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BS3", inputParameter.BS3, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BS4", inputParameter.BS4, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BS5", inputParameter.BS5, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RC1", inputParameter.RC1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RC2", inputParameter.RC2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RC3", inputParameter.RC3, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RC4", inputParameter.RC4, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RC5", inputParameter.RC5, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RC6", inputParameter.RC6, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":VALID_FRM", inputParameter.VALID_FRM, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":VALID_TO", inputParameter.VALID_TO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":INCI_DTL", inputParameter.INCI_DTL, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LIAB_PRSN", inputParameter.LIAB_PRSN, OracleMappingType.Varchar2, ParameterDirection.Input);
                // VOYNO, AMT and V_LOSSAMT are bound as Double, and every other input, including
                // dates such as V_CNSDT, VALID_FRM, VALID_TO and RECOV_DATE, goes as Varchar2
                // text, so date format is left to the procedure.
                parameters.Add(":VOYNO", inputParameter.VOYNO, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":RECOV_DATE", inputParameter.RECOV_DATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":AMT", inputParameter.AMT, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":NONDLY", inputParameter.NONDLY, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":CR_ACTION", inputParameter.CR_ACTION, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSTO", inputParameter.V_CNSTO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOSSAMT", inputParameter.V_LOSSAMT, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_CNEE", inputParameter.V_CNEE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNOR", inputParameter.V_CNOR, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // No cursor parameter is declared here, so the grid reader only runs the procedure
                // and is then disposed, and MSG is the sole result read.
                var output = DbConnection.QueryMultiple("CP_CAPA.SAVE_DATA", param: parameters, commandType: CommandType.StoredProcedure);
                var msgdata = parameters.Get<string>("@MSG");

                if (msgdata != null)
                {
                    response.Status_Message = msgdata;
                }
                output.Dispose();
                return response;
            }
            catch (Exception)
            {

                throw;
            }
        }

    }
}
