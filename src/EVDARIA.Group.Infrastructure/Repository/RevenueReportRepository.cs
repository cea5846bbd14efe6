/*
 * Runs one Oracle stored procedure for a revenue report and returns its outcome as a DataTable.
 * Date range and code filters go in; rows come back through a ref cursor, alongside a text
 * message. A non-null message wins, giving a one-row table with a single Status_Message column.
 * Otherwise the cursor rows are loaded, and the table stays empty with no columns when there are
 * none.
 */
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;
using System;
using System.Data;
using System.Data.Common;
using Dapper;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Common.ResponseViewModel;
using EVDARIA.Group.Common.RequestViewModels;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class RevenueReportRepository : BaseRepository<ErrorModelcs>, IRevenueReportRepository
    {

        public DataTable RevenueReportDataList(RevenueReportDataListRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs obj = new ErrorModelcs();
                DataTable DtStatus = new DataTable();

                var param = new OracleDynamicParameters();

                param.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                param.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                param.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                param.Add(":V_CNTR", inputParameter.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                param.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                // DivisionCode is the only input sent as a number; the other filters, dates
                // included, go as Varchar2 text.
                param.Add(":DIVCD", inputParameter.DivisionCode, OracleMappingType.Int32, ParameterDirection.Input, null, null, null, null);
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // An output Varchar2 needs a buffer size to receive text, here up to 500
                // characters.
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple(sql: "CP_REVENUE_RPT.BTN_SHOW", param: param, commandType: CommandType.StoredProcedure);
                var out_Value = param.Get<string>("@MSG");
                if (out_Value != null)
                {
                    obj.Status_Message = out_Value;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");

                    dc.DataType = Type.GetType("System.String");
                    DtStatus.Columns.Add(dc);
                    dr = DtStatus.NewRow();
                    dr[0] = obj.Status_Message;
                    DtStatus.Rows.Add(dr);
                }
                else
                {
                    // Reflection reads the multi-result reader's non-public "reader" field to get
                    // the raw OracleDataReader over the cursor, so DataTable.Load can take every
                    // column without a mapped type.
                    OracleDataReader dced = ((Oracle.ManagedDataAccess.Client.OracleDataReader)result.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(result));

                    if (dced.HasRows)
                    {
                        // Load builds columns from the reader's schema and copies the rows, so the
                        // table stays usable once the reader is disposed below.
                        DtStatus.Load(dced);
                    }
                }
                result.Dispose();
                return DtStatus;
            }
            catch (Exception)
            {
                throw;
            }
        }




    }
}
