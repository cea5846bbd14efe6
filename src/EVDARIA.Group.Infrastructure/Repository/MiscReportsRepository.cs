/*
 * Runs the cp_misc_rpt Oracle stored procedures for the miscellaneous report and returns each
 * outcome as a DataTable. Both methods bind the same request fields as Varchar2 inputs, add a
 * ref-cursor output and a 500-character error output, then execute the call through Dapper on the
 * inherited DbConnection. A non-null error text becomes a one-row Status_Message table. Otherwise
 * the cursor rows are loaded from the Oracle reader held inside Dapper's grid reader.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using Microsoft.Extensions.DependencyInjection;
using Oracle.ManagedDataAccess.Client;
using System.Reflection;
using EVDARIA.Group.Core.DataAccess.ViewModels;
using EVDARIA.Group.Common.ResponseModel;
using Npgsql;
using System.Data.Common;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class MiscReportsRepository : BaseRepository<ErrorModelcs>, IMiscReportsRepository
    {
        /// <summary>
        /// Calls cp_misc_rpt.BTNEXCEL for the Excel export. The result has one of three shapes: a
        /// single Status_Message column with one row on error, the cursor's columns and rows on
        /// success, or a table with no columns when the cursor has no rows.
        /// </summary>
        public DataTable MiscReportsExcelData(MiscReportsShowDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs CommonOutput = new ErrorModelcs();

                // For Error
                DataTable DtError = new DataTable();
                DataRow newRow = null;

                // The names must match the procedure's parameters; here CntrCode is bound under
                // :TRPSTS. The dates are sent as text, so their format is whatever the request
                // holds.
                OracleDynamicParameters oOracleDynamicParameters = new OracleDynamicParameters();
                oOracleDynamicParameters.Add(":RDOPT", inputParameter.RdoOption, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":FDATE", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":TDATE", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":RGNCD", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":ACNTRCD", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);               
                oOracleDynamicParameters.Add(":TRPSTS", inputParameter.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The declared size of 500 caps the error text the procedure can hand back.
                oOracleDynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // QueryMultiple keeps its reader open, so the cursor can still be loaded further
                // down.
                var result = DbConnection.QueryMultiple("cp_misc_rpt.BTNEXCEL", oOracleDynamicParameters, commandType: CommandType.StoredProcedure);
                string errorMessage = oOracleDynamicParameters.Get<string>("@ERRMSG");
                // Any non-null error text takes precedence: the cursor is not read, and the
                // message alone is returned.
                if (errorMessage != null)
                {
                    CommonOutput.Status_Message = errorMessage;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    DtError.Columns.Add(dc);
                    newRow = DtError.NewRow();
                    newRow[0] = CommonOutput.Status_Message;
                    DtError.Rows.Add(newRow);
                }
                else
                {
                    // Need To Cast for Using Non Public Getter
                    OracleDataReader oraReader = (OracleDataReader)result.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(result);
                    // The reader above is taken from a non-public instance field named reader
                    // inside Dapper's grid reader. If that field is not found, GetField returns
                    // null and the GetValue call throws. When HasRows is false, Load is skipped
                    // and the table stays without columns.
                    if (oraReader.HasRows)
                    {
                        DtError.Load(oraReader);
                    }
                }

                // The same DtError table carries both error and data, so callers tell them apart
                // by its columns.
                return DtError;
            }
            catch (Exception ex)
            {
                // The bare throw rethrows with the original stack trace; nothing is logged or
                // wrapped.
                throw;

            }
        }

        /// <summary>
        /// Follows the same flow as MiscReportsExcelData, but calls cp_misc_rpt.BTNSHOW and binds
        /// CntrCode under :CNTRCD. The three result shapes are identical.
        /// </summary>
        public DataTable MiscReportsShowData(MiscReportsShowDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs CommonOutput = new ErrorModelcs();

                // For Error
                DataTable DtError = new DataTable();
                DataRow newRow = null;

                OracleDynamicParameters oOracleDynamicParameters = new OracleDynamicParameters();
                oOracleDynamicParameters.Add(":RDOPT", inputParameter.RdoOption, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":FDATE", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":TDATE", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":RGNCD", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":ACNTRCD", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":CNTRCD", inputParameter.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oOracleDynamicParameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oOracleDynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var result = DbConnection.QueryMultiple("cp_misc_rpt.BTNSHOW", oOracleDynamicParameters, commandType: CommandType.StoredProcedure);
                string errorMessage = oOracleDynamicParameters.Get<string>("@ERRMSG");
                if (errorMessage != null)
                {
                    CommonOutput.Status_Message = errorMessage;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    DtError.Columns.Add(dc);
                    newRow = DtError.NewRow();
                    newRow[0] = CommonOutput.Status_Message;
                    DtError.Rows.Add(newRow);
                }
                else
                {
                    // Need To Cast for Using Non Public Getter
                    OracleDataReader oraReader = (OracleDataReader)result.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(result);
                    if (oraReader.HasRows)
                    {
                        DtError.Load(oraReader);
                    }
                }

                return DtError;
            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
