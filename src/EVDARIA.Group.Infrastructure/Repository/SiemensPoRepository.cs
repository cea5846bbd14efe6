/*
 * Wraps two procedures of the Oracle package CP_SIEMENS_PO. SiemensPoCustData sends a branch code
 * and returns the customer cursor as a DataTable, or a one-column table holding the MSG text when
 * the procedure reports a message. SiemensPoSaveData sends the purchase-order fields and returns
 * an ErrorModelcs whose Status_Message is set only when MSG comes back non-null. Both methods run
 * on the DbConnection inherited from BaseRepository and rethrow any exception unchanged.
 */
using Dapper;
using Dapper.Oracle;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Reflection;
using EVDARIA.Group.Common.RequestModel.SiemensPoRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class SiemensPoRepository : BaseRepository<ErrorModelcs>, ISiemensPoRepository
    {
        /// <summary>
        /// The same DataTable return carries either customer rows or an error message, so callers
        /// must check its shape.
        /// </summary>
        public DataTable SiemensPoCustData(SiemensPoCustRequestVM inputparameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                DataTable customerlist = new DataTable();
                OracleDynamicParameters oracleParameter = new OracleDynamicParameters();
                //input
                oracleParameter.Add(":V_BRN", inputparameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                //output
                oracleParameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleParameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string spName = "CP_SIEMENS_PO.CUST_DATA";

                using SqlMapper.GridReader reader = DbConnection.QueryMultiple(spName, oracleParameter, commandType: CommandType.StoredProcedure);

                // A non-null MSG switches the result to an error table instead of the cursor data.
                var status_message = oracleParameter.Get<string>("@MSG");
                if (status_message != null)
                {
                    errorModelcs.Status_Message = status_message;
                    DataRow dr = null;
                    // The error shape is one column named Status_Message with one row. For
                    // example, MSG "Invalid branch" yields a 1x1 table, which callers can tell
                    // apart from data by that column.
                    DataColumn erMsg = new DataColumn("Status_Message");
                    erMsg.DataType = System.Type.GetType("System.String");
                    customerlist.Columns.Add(erMsg);
                    dr = customerlist.NewRow();
                    dr[0] = errorModelcs.Status_Message;
                    customerlist.Rows.Add(dr);
                }
                else
                {
                    // Reflection reads the GridReader's non-public instance field named "reader"
                    // and casts it to OracleDataReader. DataTable.Load can then take the cursor's
                    // columns as they are, without a typed model.
                    OracleDataReader orclReader = (OracleDataReader)reader.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reader);
                    // When the cursor has no rows, the table comes back with no columns at all,
                    // which is distinct from the error table.
                    if (orclReader.HasRows)
                    {
                        customerlist.Load(orclReader);
                    }
                }
                return customerlist;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public ErrorModelcs SiemensPoSaveData(SiemensPoSaveRequestVM inputparameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters oracleParameter = new OracleDynamicParameters();
                //input
                oracleParameter.Add(":V_REGN", inputparameter.Regn, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParameter.Add(":V_CNTR", inputparameter.Cntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParameter.Add(":V_BRN", inputparameter.Brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Ccd and Poamt are bound as Double, and the date range goes in as text in
                // whatever format the caller supplies.
                oracleParameter.Add(":V_CCD", inputparameter.Ccd, OracleMappingType.Double, ParameterDirection.Input);
                oracleParameter.Add(":V_PONUM", inputparameter.Ponum, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParameter.Add(":V_POAMT", inputparameter.Poamt, OracleMappingType.Double, ParameterDirection.Input);
                oracleParameter.Add(":V_FRMDT", inputparameter.Frmdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParameter.Add(":V_TODT", inputparameter.Todt, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParameter.Add(":PO_TYP", inputparameter.PO_TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                //output
                oracleParameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string spName = "CP_SIEMENS_PO.SAVE_DATA";

                using SqlMapper.GridReader reader = DbConnection.QueryMultiple(spName, oracleParameter, commandType: CommandType.StoredProcedure);

                var status_message = oracleParameter.Get<string>("@MSG");
                // A null Status_Message in the returned object means the procedure wrote no
                // message.
                if (status_message != null)
                {
                    errorModelcs.Status_Message = status_message;
                }
                return errorModelcs;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
