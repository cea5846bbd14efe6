/*
 * Runs PostgreSQL SQL that returns ref-cursor names, copies the cursor contents into DataSets, and
 * maps DataTable rows onto objects. Both Proc methods share one NpgsqlConnection kept for the
 * instance's lifetime. Each call opens it if needed, begins a transaction, runs the caller's SQL,
 * then issues FETCH ALL for each named cursor while that transaction is open. The transaction is
 * disposed uncommitted in finally, and the connection stays open.
 */
using Npgsql;
using NpgsqlTypes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Infrastructure.Helper;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class NpgsqlOperation
    {
        /// <summary>
        /// Shared by every call on this instance and never closed here, so calls on one instance
        /// must not overlap.
        /// </summary>
        NpgsqlConnection NpgsqlConnection1;

        // The connection comes from the setting ConnectionStrings:Postgreconn.
        public NpgsqlOperation(IConnectionHelper connectionHelper)
        {
            NpgsqlConnection1 = (NpgsqlConnection)connectionHelper.GetConnectionStringPostgreconn;
        }

        /// <summary>
        /// Returns a DataSet with the rows of the cursor named in column 0 of the SQL's first row.
        /// When that result has no rows, the DataSet has no tables.
        /// </summary>
        public DataSet ProcGetDataSet(string SqlStr, NpgsqlParameter[] Param)
        {
            NpgsqlTransaction NTran = null;
            NpgsqlCommand NComd = null;
            DataSet DSReturn = new DataSet();

            DataSet DSGet = new DataSet();

            if (NpgsqlConnection1.State != ConnectionState.Open)
            {
                NpgsqlConnection1.Open();
            }

            // Cursors returned by a function live only inside their transaction, so the
            // transaction starts before the SQL runs and lasts past the FETCH.
            NTran = NpgsqlConnection1.BeginTransaction();
            try
            {
                NpgsqlDataAdapter DAParam;

                DAParam = new NpgsqlDataAdapter(SqlStr, NpgsqlConnection1);
                DAParam.SelectCommand.Transaction = NTran;
                NpgsqlParameter NpgParam;

                // Each parameter is rebuilt from its name, value, NpgsqlDbType and direction only;
                // other settings are not copied. A null Param array throws here.
                for (int I = 0; I < Param.Length; I++)
                {
                    NpgParam = new NpgsqlParameter();
                    NpgParam.ParameterName = Param[I].ParameterName;
                    NpgParam.Value = Param[I].Value;
                    NpgParam.NpgsqlDbType = Param[I].NpgsqlDbType;
                    NpgParam.Direction = Param[I].Direction;
                    DAParam.SelectCommand.Parameters.Add(NpgParam);

                }

                DAParam.Fill(DSGet, "Cns");

                if (DSGet.Tables[0].Rows.Count > 0)
                {   
                    DataTable D = new DataTable();
                    // Embedded double quotes are doubled, so a cursor name ab"c is sent as FETCH
                    // ALL IN "ab""c".
                    NComd = new NpgsqlCommand("FETCH ALL IN \"" + DSGet.Tables[0].Rows[0][0].ToString().Replace("\"", "\"\"") + "\"", NpgsqlConnection1);
                    DAParam = new NpgsqlDataAdapter(NComd);
                    DAParam.Fill(D);
                    DSReturn.Tables.Add(D);
                }
            }
            finally
            {
                NComd?.Dispose();
                // Disposing the uncommitted transaction rolls it back, which also closes its
                // cursors.
                NTran.Dispose();
            }

            return DSReturn;
        }

        /// <summary>
        /// Works like ProcGetDataSet, but the first result row carries two cursor names in columns
        /// 0 and 1 and an error text in column 2. It returns one Status_Message table on error, two
        /// tables in cursor order otherwise, or no tables when that row is missing.
        /// </summary>
        public DataSet ProcGetTwoTables(string SqlStr, NpgsqlParameter[] Param)
        {
            NpgsqlTransaction NTran = null;
            NpgsqlCommand NComd = null;
            DataSet DSReturn = new DataSet();

            DataSet DSGet = new DataSet();

            if (NpgsqlConnection1.State != ConnectionState.Open)
            {
                NpgsqlConnection1.Open();
            }

            NTran = NpgsqlConnection1.BeginTransaction();
            try
            {
                NpgsqlDataAdapter DAParam;

                DAParam = new NpgsqlDataAdapter(SqlStr, NpgsqlConnection1);
                DAParam.SelectCommand.Transaction = NTran;
                NpgsqlParameter NpgParam;

                for (int I = 0; I < Param.Length; I++)
                {
                    NpgParam = new NpgsqlParameter();
                    NpgParam.ParameterName = Param[I].ParameterName;
                    NpgParam.Value = Param[I].Value;
                    NpgParam.NpgsqlDbType = Param[I].NpgsqlDbType;
                    NpgParam.Direction = Param[I].Direction;
                    DAParam.SelectCommand.Parameters.Add(NpgParam);

                }

                DAParam.Fill(DSGet, "Cns");

                if (DSGet.Tables[0].Rows.Count > 0)
                {
                    // A DBNull error column converts to an empty string, so both null and empty
                    // mean no error.
                    if (DSGet.Tables[0].Rows[0][2].ToString() != "")
                    {
                        ErrorModelcs CommonOutput = new ErrorModelcs();
                        DataTable DtError = new DataTable();
                        CommonOutput.Status_Message = DSGet.Tables[0].Rows[0][2].ToString();

                        DataRow newRow = null;
                        DataColumn dc = new DataColumn("Status_Message");
                        dc.DataType = System.Type.GetType("System.String");
                        DtError.Columns.Add(dc);
                        newRow = DtError.NewRow();
                        newRow[0] = CommonOutput.Status_Message;
                        DtError.Rows.Add(newRow);

                        DSReturn.Tables.Add(DtError);

                    }

                    else
                    {
                        DataTable D = new DataTable();

                        NComd = new NpgsqlCommand("FETCH ALL IN \"" + DSGet.Tables[0].Rows[0][0].ToString().Replace("\"", "\"\"") + "\"", NpgsqlConnection1);
                        DAParam = new NpgsqlDataAdapter(NComd);
                        DAParam.Fill(D);
                        DSReturn.Tables.Add(D);

                        DataTable DS = new DataTable();

                        NComd = new NpgsqlCommand("FETCH ALL IN \"" + DSGet.Tables[0].Rows[0][1].ToString().Replace("\"", "\"\"") + "\"", NpgsqlConnection1);
                        DAParam = new NpgsqlDataAdapter(NComd);
                        DAParam.Fill(DS);
                        DSReturn.Tables.Add(DS);
                    }
                }
            }
            finally
            {
                NComd?.Dispose();
                NTran.Dispose();
            }

            return DSReturn;
        }


        /// <summary>
        /// Maps each row to a new T, created through its parameterless constructor. Every property
        /// whose name matches a column, ignoring case, is filled; for example, a column CUSTNAME
        /// fills a property CustName through DataTable's case-insensitive column lookup.
        /// </summary>
        public static List<T> ConvertToList<T>(DataTable dt)
        {
            var columnNames = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName.ToLower()).ToList();
            var properties = typeof(T).GetProperties();
            return dt.AsEnumerable().Select(row =>
            {
                var objT = Activator.CreateInstance<T>();
                foreach (var pro in properties)
                {
                    if (columnNames.Contains(pro.Name.ToLower()))
                    {
                        // Any failed assignment, such as a DBNull or a mismatched type, is
                        // swallowed, and the property keeps its default.
                        try
                        {
                            pro.SetValue(objT, row[pro.Name]);
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                return objT;
            }).ToList();
        }

    }
}
