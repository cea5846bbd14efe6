/*
 * Wraps seven stored procedures of the Oracle package CP_CNEE_LAT_LONG. Six of them return lookup
 * or search rows and one submits latitude and longitude values. Each reader method binds its
 * request fields as inputs, adds a P_DATA ref cursor and a MSG text output, and runs the procedure
 * through the inherited DbConnection with Dapper's QueryMultiple. It then checks MSG: a non-null
 * MSG becomes a one-row table holding only that message, and otherwise the cursor rows are copied
 * into the returned DataTable. The submit method has no cursor and reports MSG through an
 * ErrorModelcs instead of a table.
 */
#region Initialization
using System;
using System.Data;
using Dapper;
using Dapper.Oracle;
using System.Linq;
using Npgsql.PostgresTypes;
using Oracle.ManagedDataAccess.Client;

using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.RequestViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Common = EVDARIA.Group.Core.DataAccess.Common;
using static Dapper.SqlMapper;
using System.Reflection;
using EVDARIA.Group.Common.RequestModel.ConsigneeLatLngupdateRequestVM;
#endregion
namespace EVDARIA.Group.Infrastructure.Repository
{
    #region ConsigneeLatLngupdateRepository
    /// <summary>
    /// Gets the DbConnection used by every method from BaseRepository&lt;ErrorModelcs&gt;. It
    /// declares no fields of its own, so each call builds its parameters from scratch and calls
    /// share no state beyond that connection.
    /// </summary>
    public class ConsigneeLatLngupdateRepository : BaseRepository<ErrorModelcs>, IConsigneeLatLngupdateRepository
    {

        /// <summary>
        /// getConsigneeLatLngupdateLoadData
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns>
        /// <see cref="DataTable"/>
        /// </returns>
        public DataTable getConsigneeLatLngupdateLoadData(ConsigneeLatLngupdateLoadReq inputParameter)
        {
            // The catch block rethrows with a bare throw, so any Oracle, cast or reflection
            // exception reaches the caller with its original stack trace and no table is returned.
            try
            {
                // errorobj only carries the message text into the table row; this method does not
                // return it.
                ErrorModelcs errorobj = new ErrorModelcs();
                DataTable dt = new DataTable();
                // Each Add gives an explicit Oracle type: divisionCode is sent as a Double number,
                // while roleType and regionCode go as Varchar2 text.
                var param = new OracleDynamicParameters();
                param.Add(":ROLE_TYP", inputParameter.roleType, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Double, ParameterDirection.Input);
                param.Add(":V_REGN", inputParameter.regionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // P_DATA is an output ref cursor with a null starting value; its rows are what the
                // else branch loads when no message comes back.
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // MSG is an output Varchar2 sized to 500; a non-null value here makes the method
                // return the message instead of cursor rows.
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // QueryMultiple executes the procedure and keeps the underlying reader open. The
                // using declaration disposes it only when the method returns, after dt.Load has
                // consumed it.
                using var reader = DbConnection.QueryMultiple("CP_CNEE_LAT_LONG.LOAD_DATA", param, commandType: System.Data.CommandType.StoredProcedure);
                // The MSG output is read after the command has executed; null means the rows in
                // the cursor are to be returned.
                var Message = param.Get<string>("@MSG");
                // Any non-null message takes this branch, so a caller must look for a
                // Status_Message column to tell a message table from a data table.
                if (Message != null)
                {
                    errorobj.Status_Message = Message;
                    DataRow dr = null;
                    // The message table has exactly one String column, Status_Message, and one
                    // row. For example, MSG "X" yields a 1x1 table holding "X".
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc);
                    dr = dt.NewRow();
                    dr["Status_Message"] = errorobj.Status_Message;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // The Oracle reader behind Dapper's GridReader sits in a non-public instance
                    // field named reader, so it is fetched by reflection and cast. If no such
                    // field exists, GetValue is called on null and throws; if the field holds
                    // another reader type, the cast throws. Either exception is rethrown by the
                    // catch.
                    var oracleReader = (OracleDataReader)reader.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reader);
                    // When the cursor has no rows, the table is returned with no columns and no
                    // rows, so callers cannot read column names from an empty result.
                    if (oracleReader.HasRows)
                    {
                        // DataTable.Load builds the columns from the cursor's schema and copies
                        // every row of the reader's current result set.
                        dt.Load(oracleReader);
                    }
                }
                // The result is never null: it is a message table, a data table or an empty one.
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// getConsigneeLatLngupdateRegionData
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns>
        /// <see cref="DataTable"/>
        /// </returns>
        public DataTable getConsigneeLatLngupdateRegionData(ConsigneeLatLngupdateRegionReq inputParameter)
        {
            // Same message-or-cursor flow as getConsigneeLatLngupdateLoadData, against RGN_DATA
            // and filtered only by region and division.
            try
            {
                ErrorModelcs errorobj = new ErrorModelcs();
                DataTable dt = new DataTable();
                var param = new OracleDynamicParameters();
                // regionCode is sent as Varchar2 and divisionCode as a Double, the same types the
                // load method uses for these fields.
                param.Add(":V_REGN", inputParameter.regionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Double, ParameterDirection.Input);
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var reader = DbConnection.QueryMultiple("CP_CNEE_LAT_LONG.RGN_DATA", param, commandType: System.Data.CommandType.StoredProcedure);
                // A non-null MSG makes the region lookup return the one-row Status_Message table
                // instead of data.
                var Message = param.Get<string>("@MSG");
                if (Message != null)
                {
                    errorobj.Status_Message = Message;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc);
                    dr = dt.NewRow();
                    dr["Status_Message"] = errorobj.Status_Message;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // Uses the same reflective read of the GridReader's non-public reader field,
                    // so it fails the same way if that field is absent or of another type.
                    var oracleReader = (OracleDataReader)reader.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reader);
                    if (oracleReader.HasRows)
                    {
                        dt.Load(oracleReader);
                    }
                }
                // Returns the message table, the loaded rows, or an empty table with no columns.
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// getConsigneeLatLngupdateAcCenterData
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns>
        /// <see cref="DataTable"/>
        /// </returns>
        public DataTable getConsigneeLatLngupdateAcCenterData(ConsigneeLatLngupdateAcCenterReq inputParameter)
        {
            // Calls ACNT_DATA with division, region and acCenter as filters. It otherwise follows
            // the shared message-or-cursor pattern.
            try
            {
                ErrorModelcs errorobj = new ErrorModelcs();
                DataTable dt = new DataTable();
                var param = new OracleDynamicParameters();
                param.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Double, ParameterDirection.Input);
                param.Add(":V_REGN", inputParameter.regionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // acCenter is bound as Varchar2 text next to the numeric division code and the
                // text region code.
                param.Add(":V_ACNTR", inputParameter.acCenter, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var reader = DbConnection.QueryMultiple("CP_CNEE_LAT_LONG.ACNT_DATA", param, commandType: System.Data.CommandType.StoredProcedure);
                var Message = param.Get<string>("@MSG");
                // A non-null MSG replaces any cursor data with a single Status_Message row.
                if (Message != null)
                {
                    errorobj.Status_Message = Message;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc);
                    dr = dt.NewRow();
                    dr["Status_Message"] = errorobj.Status_Message;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // Reflection unwraps the Oracle reader here as well, because DataTable.Load
                    // needs the raw IDataReader rather than Dapper's GridReader.
                    var oracleReader = (OracleDataReader)reader.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reader);
                    if (oracleReader.HasRows)
                    {
                        // Rows are loaded only when HasRows is true; otherwise dt stays empty with
                        // no schema.
                        dt.Load(oracleReader);
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// getConsigneeLatLngupdateDropDownCustData
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns>
        /// <see cref="DataTable"/>
        /// </returns>
        public DataTable getConsigneeLatLngupdateDropDownCustData(ConsigneeLatLngupdateCustReq inputParameter)
        {
            // Calls DRP_CUST with rblType, dropDownCust and dropDownCustomer, all bound as
            // Varchar2 text; unlike the lookups above, it sends no numeric parameter.
            try
            {
                ErrorModelcs errorobj = new ErrorModelcs();
                DataTable dt = new DataTable();
                var param = new OracleDynamicParameters();
                // rblType is sent to TYP here, while the search method sends the same request
                // field name to SEARCH_TYP.
                param.Add(":TYP", inputParameter.rblType, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CCD", inputParameter.dropDownCust, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CUSTOMER", inputParameter.dropDownCustomer, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var reader = DbConnection.QueryMultiple("CP_CNEE_LAT_LONG.DRP_CUST", param, commandType: System.Data.CommandType.StoredProcedure);
                var Message = param.Get<string>("@MSG");
                // Any non-null MSG turns the result into the one-row message table.
                if (Message != null)
                {
                    errorobj.Status_Message = Message;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc);
                    dr = dt.NewRow();
                    dr["Status_Message"] = errorobj.Status_Message;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // Same reflective reader access and same failure modes as the other lookups.
                    var oracleReader = (OracleDataReader)reader.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reader);
                    if (oracleReader.HasRows)
                    {
                        dt.Load(oracleReader);
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// getConsigneeLatLngupdateBranchData
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns>
        /// <see cref="DataTable"/>
        /// </returns>
        public DataTable getConsigneeLatLngupdateBranchData(ConsigneeLatLngupdatebranchReq inputParameter)
        {
            // Calls BRN_DATA with only the branch code plus the two outputs, the smallest
            // parameter set in this class.
            try
            {
                ErrorModelcs errorobj = new ErrorModelcs();
                DataTable dt = new DataTable();
                var param = new OracleDynamicParameters();
                param.Add(":V_BRN", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var reader = DbConnection.QueryMultiple("CP_CNEE_LAT_LONG.BRN_DATA", param, commandType: System.Data.CommandType.StoredProcedure);
                // As elsewhere, a null MSG means the cursor holds the answer.
                var Message = param.Get<string>("@MSG");
                if (Message != null)
                {
                    errorobj.Status_Message = Message;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc);
                    dr = dt.NewRow();
                    dr["Status_Message"] = errorobj.Status_Message;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // The Oracle reader is pulled out by reflection so its rows can be copied with
                    // DataTable.Load.
                    var oracleReader = (OracleDataReader)reader.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reader);
                    if (oracleReader.HasRows)
                    {
                        // With no branch rows, the caller receives a DataTable with zero columns
                        // and zero rows.
                        dt.Load(oracleReader);
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// getConsigneeLatLngupdateSearchData
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns>
        /// <see cref="DataTable"/>
        /// </returns>
        public DataTable getConsigneeLatLngupdateSearchData(ConsigneeLatLngupdateSearchReq inputParameter)
        {
            // Runs TXT_SEARCH, combining a search type, a branch code and a search value, all
            // bound as Varchar2 text.
            try
            {
                ErrorModelcs errorobj = new ErrorModelcs();
                DataTable dt = new DataTable();
                var param = new OracleDynamicParameters();
                param.Add(":SEARCH_TYP", inputParameter.rblType, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_BRN", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // serchvlu is bound to V_SRC_VLUE as given; this method does no trimming or
                // validation before the call.
                param.Add(":V_SRC_VLUE", inputParameter.serchvlu, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var reader = DbConnection.QueryMultiple("CP_CNEE_LAT_LONG.TXT_SEARCH", param, commandType: System.Data.CommandType.StoredProcedure);
                var Message = param.Get<string>("@MSG");
                // A message from the search replaces the result set with a single Status_Message
                // row.
                if (Message != null)
                {
                    errorobj.Status_Message = Message;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc);
                    dr = dt.NewRow();
                    dr["Status_Message"] = errorobj.Status_Message;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // Same reflection step as the other readers, needed before the search rows can
                    // be loaded.
                    var oracleReader = (OracleDataReader)reader.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reader);
                    if (oracleReader.HasRows)
                    {
                        dt.Load(oracleReader);
                    }
                }
                // Returns the message table, the loaded search rows, or an empty table with no
                // columns.
                return dt;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// ConsigneeLatLngupdateSubmitData
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns>
        /// <see cref="ErrorModelcs"/>
        /// </returns>
        public ErrorModelcs ConsigneeLatLngupdateSubmitData(ConsigneeLatLngupdateSubmitReq inputParameter)
        {
            // The bare throw in the catch passes any failure to the caller unchanged, so no
            // partial ErrorModelcs is returned.
            try
            {
                // The three arrays stay null when submitReqLists is null or empty, and null is
                // then bound to each associative-array parameter.
                string[] LAT_LIST = null;
                string[] LONG_LIST = null;
                string[] CUST_LIST = null;
                if (inputParameter.submitReqLists != null && inputParameter.submitReqLists.Count > 0)
                {
                    // All three projections read the same list in the same order, so index i of
                    // LAT_LIST, LONG_LIST and CUST_LIST always describes the same entry. For
                    // example, two entries give two-element arrays, and element 1 of each belongs
                    // to the second entry.
                    LAT_LIST = inputParameter.submitReqLists.Select(s => s.V_LAT_L).ToArray();
                    LONG_LIST = inputParameter.submitReqLists.Select(s => s.V_LONG_L).ToArray();
                    CUST_LIST = inputParameter.submitReqLists.Select(s => s.V_CUSTOMER).ToArray();
                }
                ErrorModelcs errorobj = new ErrorModelcs();
                var param = new OracleDynamicParameters();
                // The request's roleType is sent to the TYP parameter here, while the customer
                // dropdown method fills TYP from rblType.
                param.Add(":TYP", inputParameter.roleType, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CCD", inputParameter.dropDownCust, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Each array is sent as a PL/SQL associative array of Varchar2, so BTN_SUBMIT
                // receives every entry in a single call.
                param.Add(":V_LAT_L", LAT_LIST, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_LONG_L", LONG_LIST, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_CUSTOMER", CUST_LIST, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":LGNUSR", inputParameter.loginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                // LATITUDE and LONGITUDE are single scalar values sent alongside the per-entry
                // arrays, as Varchar2 text rather than numbers.
                param.Add(":V_LAT", inputParameter.LATITUDE, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_LONG", inputParameter.LONGITUDE, OracleMappingType.Varchar2, ParameterDirection.Input);
                // There is no P_DATA cursor in this call; MSG is the only output parameter.
                param.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string ApiMethod = "CP_CNEE_LAT_LONG.BTN_SUBMIT";
                // QueryMultiple is used here only to execute the procedure; the returned reader is
                // never read and is disposed when the method returns.
                using var reader = DbConnection.QueryMultiple(ApiMethod, param, commandType: System.Data.CommandType.StoredProcedure);
                var Message = param.Get<string>("@MSG");

                // Status_Message is assigned only when the procedure sets MSG, so callers see a
                // message on that path alone.
                if (Message != null)
                {
                    errorobj.Status_Message = Message;
                }
                // A new ErrorModelcs is returned on every call that does not throw, with or
                // without a message.
                return errorobj;


            }
            catch (Exception ex)
            {
                throw;
            }
        }




    }
    #endregion
}
