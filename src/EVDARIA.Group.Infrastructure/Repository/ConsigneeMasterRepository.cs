/*
 * Reads and saves consignee master data by calling stored procedures in the Oracle package
 * CP_CNEE_MAST through Dapper, one procedure per public method. Every method builds an
 * OracleDynamicParameters set of its inputs, any ref-cursor outputs and a MSG output of up to 500
 * characters. It runs that set with QueryMultiple on the DbConnection inherited from the base
 * repository, then checks MSG before reading any cursor. A non-null MSG short-circuits the method:
 * the list-returning methods put the text in an Error object, the DataTable methods return a
 * one-cell Status_Message table, and the submit method returns the text as its status. Otherwise
 * cursor rows are mapped into typed lists or loaded into a DataTable, and no state is kept between
 * calls.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.ConsineeMasterResponeVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// DbConnection comes from BaseRepository; no method here opens, closes or disposes it, so its
    /// lifetime is handled outside these methods.
    /// </summary>
    public class ConsigneeMasterRepository : BaseRepository<ConsineeMasterResponeVM>, IConsigneeMasterRepository
    {
        /// <summary>
        /// Fetches three lookup lists in one round trip, each from its own ref cursor: branch rows,
        /// state rows and PIN code rows, returned together in one ConsineeMasterResLoadDataList.
        /// </summary>
        public ConsineeMasterResLoadDataList getConsineeMasterResLoadData(ConsineeMasterResLoadReq inputParameter)
        {
            try
            {
                ConsineeMasterResLoadDataList response = new ConsineeMasterResLoadDataList();
                List<ConsineeMasterResLoadBrn> _ConsineeMasterResLoadBrns = null;
                List<ConsineeMasterResLoadState> _ConsineeMasterResLoadStates = null;
                List<ConsineeMasterResLoadPinCode> _ConsineeMasterResLoadPinCodes = null;
                ErrorModelcs response_msg = new ErrorModelcs();

                OracleDynamicParameters param = new OracleDynamicParameters();
                // The provider returns ref-cursor outputs as consecutive result sets in the order
                // they are declared, here P_DATA, then R_DATA, then S_DATA. The Read calls below
                // depend on that order.
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":R_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":S_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // A Varchar2 output needs a size so the provider can allocate a buffer, and 500
                // characters is the longest status text the procedure can hand back through MSG.
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_CNEE_MAST.LOAD_DATA", param, commandType: CommandType.StoredProcedure);
                string _error_msg = param.Get<string>("@MSG");
                // Any non-null MSG, whatever its wording, counts as failure, and the cursors are
                // then left unread. In that case the three list properties are never assigned by
                // this method, so callers must check Error before using them.
                if (_error_msg != null)
                {
                    response_msg.Status_Message = _error_msg;
                    response.Error = response_msg;
                }
                else
                {
                    // Each Read<T> consumes the next result set, so the three reads must stay in
                    // cursor order. Swapping two would map one cursor's columns onto another type
                    // by name, leaving unmatched properties at their defaults. ToList fixes each
                    // set in memory before the next Read moves on.
                    _ConsineeMasterResLoadBrns = result.Read<ConsineeMasterResLoadBrn>().ToList();
                    _ConsineeMasterResLoadStates = result.Read<ConsineeMasterResLoadState>().ToList();
                    _ConsineeMasterResLoadPinCodes = result.Read<ConsineeMasterResLoadPinCode>().ToList();

                    response.resLoadBrns = _ConsineeMasterResLoadBrns;
                    response.resLoadStates = _ConsineeMasterResLoadStates;
                    response.resLoadPinCodes = _ConsineeMasterResLoadPinCodes;
                }
                return response;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, so
                // database and mapping errors reach the caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// Returns the consignee code rows for the value in branchData as an untyped DataTable
        /// whose columns come from the cursor itself, not from a C# type.
        /// </summary>
        public DataTable getConsineeMasterCneeCode(ConsineeMasterCneeCodeReq inputParameter)
        {
            try
            {
                ErrorModelcs response_msg = new ErrorModelcs();
                DataTable datatble = new DataTable();

                OracleDynamicParameters param = new OracleDynamicParameters();
                // branchData is bound to the procedure's V_LGNNAME input; the parameter name, not
                // the property name, decides which procedure argument receives it.
                param.Add(":V_LGNNAME", inputParameter.branchData, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_CNEE_MAST.GET_CNEE", param, commandType: CommandType.StoredProcedure);
                string _error_msg = param.Get<string>("@MSG");
                if (_error_msg != null)
                {
                    response_msg.Status_Message = _error_msg;
                    DataRow dtrow = null;

                    // Error shape: one string column named Status_Message and one row holding the
                    // MSG text. Callers tell failure from data by that column, not by an
                    // exception. For a message M the table has Columns.Count 1, Rows.Count 1 and
                    // Rows[0][0] equal to M.
                    DataColumn dtcol = new DataColumn("Status_Message");
                    dtcol.DataType = System.Type.GetType("System.String");
                    datatble.Columns.Add(dtcol);
                    dtrow = datatble.NewRow();
                    dtrow[0] = response_msg.Status_Message;
                    datatble.Rows.Add(dtrow);
                }
                else
                {
                    // Uses reflection to read the non-public instance field named reader from
                    // Dapper's GridReader and casts it to OracleDataReader, so DataTable.Load can
                    // consume the first cursor with its own schema. This needs the field to exist
                    // under that name and to hold an OracleDataReader. If GetField finds nothing
                    // it returns null and GetValue throws NullReferenceException; a different
                    // reader type makes the cast throw InvalidCastException.
                    Oracle.ManagedDataAccess.Client.OracleDataReader reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)result.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(result);
                    // With no rows the table is returned with no columns at all. That empty shape
                    // differs from the error table, which always has the Status_Message column.
                    // When rows exist, Load builds the columns from the reader's schema and copies
                    // every row of the current result set.
                    if (reader.HasRows == true)
                    {
                        datatble.Load(reader);
                    }
                }
                return datatble;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches one consignee's detail rows and a city list for the given branch and consignee
        /// code. They come from P_DATA and R_DATA and are read in that order.
        /// </summary>
        public ConsineeMasterResCneeDtlList getConsineeMasterCneeDtl(ConsineeMasterCneeDtlReq inputParameter)
        {
            try
            {
                ConsineeMasterResCneeDtlList response = new ConsineeMasterResCneeDtlList();
                List<ConsineeMasterResCneedata> _ConsineeMasterResCneedatas = null;
                List<ConsineeMasterResCityData> _ConsineeMasterResCityDatas = null;
                ErrorModelcs response_msg = new ErrorModelcs();

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":V_BRN", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // cneeCode is sent with the Double mapping, so the procedure receives a binary
                // floating value. Whole numbers up to 2^53 (9,007,199,254,740,992) convert
                // exactly, so a code such as 123456 arrives as 123456.
                param.Add(":V_CCD", inputParameter.cneeCode, OracleMappingType.Double, ParameterDirection.Input);
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":R_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_CNEE_MAST.TXT_CNEE", param, commandType: CommandType.StoredProcedure);
                string _error_msg = param.Get<string>("@MSG");
                // On failure resCneedatas and resCityDatas are not assigned and only Error carries
                // the message.
                if (_error_msg != null)
                {
                    response_msg.Status_Message = _error_msg;
                    response.Error = response_msg;
                }
                else
                {
                    // The reads must follow the cursor order: the first Read takes P_DATA as
                    // consignee data and the second takes R_DATA as city data.
                    _ConsineeMasterResCneedatas = result.Read<ConsineeMasterResCneedata>().ToList();
                    _ConsineeMasterResCityDatas = result.Read<ConsineeMasterResCityData>().ToList();

                    response.resCneedatas = _ConsineeMasterResCneedatas;
                    response.resCityDatas = _ConsineeMasterResCityDatas;
                }
                return response;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Sends a city and PIN pair to CNEE_PIN and returns its single cursor as a DataTable. As
        /// in the other DataTable methods, the result is either the cursor's rows, an empty table,
        /// or the Status_Message table.
        /// </summary>
        public DataTable getConsineeMasterLatLongData(ConsineeMasterLatLongDataReq inputParameter)
        {
            try
            {
                ErrorModelcs response_msg = new ErrorModelcs();
                DataTable datatble = new DataTable();
                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":V_CITY", inputParameter.city, OracleMappingType.Varchar2, ParameterDirection.Input);
                // pinCode is bound here as Varchar2, while the submit method sends its PIN as
                // Double. Each procedure therefore receives the type its own parameter declares.
                param.Add(":V_PIN", inputParameter.pinCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_CNEE_MAST.CNEE_PIN", param, commandType: CommandType.StoredProcedure);
                string _error_msg = param.Get<string>("@MSG");
                if (_error_msg != null)
                {
                    response_msg.Status_Message = _error_msg;
                    DataRow dtrow = null;

                    DataColumn dtcol = new DataColumn("Status_Message");
                    dtcol.DataType = System.Type.GetType("System.String");
                    datatble.Columns.Add(dtcol);
                    dtrow = datatble.NewRow();
                    dtrow[0] = response_msg.Status_Message;
                    datatble.Rows.Add(dtrow);
                }
                else
                {
                    Oracle.ManagedDataAccess.Client.OracleDataReader reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)result.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(result);
                    if (reader.HasRows == true)
                    {
                        datatble.Load(reader);
                    }
                }
                return datatble;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends one consignee record to BTN_SUBMIT and returns only the procedure's MSG text. No
        /// cursor is declared, so the value QueryMultiple returns is never read and the call
        /// matters only for what the procedure does.
        /// </summary>
        public ErrorModelcs ConsineeMasterSubmitData(ConsineeMasterSubmitReq inputParameter)
        {
            try
            {
                ErrorModelcs response = new ErrorModelcs();

                OracleDynamicParameters param = new OracleDynamicParameters();
                // Seventeen inputs are bound by name, each under the procedure's own argument
                // name. Adding or renaming an argument on the procedure side needs a matching Add
                // here with the same name and mapping.
                param.Add(":V_RTYPE", inputParameter.rblType, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_BRN", inputParameter.Branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CNEECD", inputParameter.cneeCode, OracleMappingType.Double, ParameterDirection.Input);
                param.Add(":V_CNEE_NM", inputParameter.cneeName, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CNEE_ADD", inputParameter.cneeAddress, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CITY", inputParameter.cneeCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_STATE", inputParameter.cneeState, OracleMappingType.Varchar2, ParameterDirection.Input);
                // PIN and contact number go as Double. A ten-digit value such as 9876543210 is far
                // below 2^53 and arrives exactly, but as numbers they keep no leading zeros.
                param.Add(":V_PIN", inputParameter.cneePIN, OracleMappingType.Double, ParameterDirection.Input);
                param.Add(":V_CONTACT", inputParameter.cneeContactNo, OracleMappingType.Double, ParameterDirection.Input);
                param.Add(":V_REGIS", inputParameter.cneeRegisNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The four coordinate values travel as Varchar2, so their text form, including the
                // decimal separator, reaches the procedure as given.
                param.Add(":V_FRMLAT", inputParameter.cneefromLat, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_TOLONG", inputParameter.cneeToLong, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_FRMLONG", inputParameter.cneeFromlong, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_TOLAT", inputParameter.cneeToLat, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":LGNUSR", inputParameter.loginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":LGNBRN", inputParameter.loginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_GST", inputParameter.GSTIN, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string qry = @"CP_CNEE_MAST.BTN_SUBMIT";

                var result = DbConnection.QueryMultiple(qry, param, commandType: CommandType.StoredProcedure);
                string _error_msg = param.Get<string>("@MSG");
                // When MSG is null the returned ErrorModelcs has no Status_Message set. Any text,
                // whether it reports success or failure, is passed through unchanged for the
                // caller to interpret.
                if (_error_msg != null)
                {
                    response.Status_Message = _error_msg;
                }
                return response;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the rows RBL_TYP selects for the given type value, bound as V_TYP, and branch,
        /// bound as V_BRN, as a DataTable. An error gives the Status_Message table and an empty
        /// cursor gives a table with no columns.
        /// </summary>
        public DataTable getConsineeMasterRbTypeData(ConsineeMasterRbTypeReq inputParameter)
        {
            try
            {
                ErrorModelcs response_msg = new ErrorModelcs();
                DataTable datatble = new DataTable();

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":V_TYP", inputParameter.rType, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_BRN", inputParameter.branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_CNEE_MAST.RBL_TYP", param, commandType: CommandType.StoredProcedure);
                string _error_msg = param.Get<string>("@MSG");
                if (_error_msg != null)
                {
                    response_msg.Status_Message = _error_msg;
                    DataRow dtrow = null;

                    DataColumn dtcol = new DataColumn("Status_Message");
                    dtcol.DataType = System.Type.GetType("System.String");
                    datatble.Columns.Add(dtcol);
                    dtrow = datatble.NewRow();
                    dtrow[0] = response_msg.Status_Message;
                    datatble.Rows.Add(dtrow);
                }
                else
                {
                    // Same reflection step as in the other DataTable methods, with the same
                    // requirement that GridReader keeps a non-public reader field holding an
                    // OracleDataReader.
                    Oracle.ManagedDataAccess.Client.OracleDataReader reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)result.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(result);
                    if (reader.HasRows == true)
                    {
                        datatble.Load(reader);
                    }
                }
                return datatble;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Binds city and branch and calls CITY_DATA; the procedure's single cursor becomes the
        /// returned DataTable.
        /// </summary>
        public DataTable getConsineeMasterStateData(ConsineeMasterStateReq inputParameter)
        {
            try
            {
                ErrorModelcs response_msg = new ErrorModelcs();
                DataTable datatble = new DataTable();

                OracleDynamicParameters param = new OracleDynamicParameters();
                // Input order follows the procedure's argument list, city first and then branch,
                // with the outputs after them.
                param.Add(":V_CITY", inputParameter.city, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_BRN", inputParameter.branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_CNEE_MAST.CITY_DATA", param, commandType: CommandType.StoredProcedure);
                string _error_msg = param.Get<string>("@MSG");
                if (_error_msg != null)
                {
                    response_msg.Status_Message = _error_msg;
                    DataRow dtrow = null;

                    DataColumn dtcol = new DataColumn("Status_Message");
                    dtcol.DataType = System.Type.GetType("System.String");
                    datatble.Columns.Add(dtcol);
                    dtrow = datatble.NewRow();
                    dtrow[0] = response_msg.Status_Message;
                    datatble.Rows.Add(dtrow);
                }
                else
                {
                    Oracle.ManagedDataAccess.Client.OracleDataReader reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)result.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(result);
                    if (reader.HasRows == true)
                    {
                        datatble.Load(reader);
                    }
                }
                return datatble;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Binds city, state and branch and calls STATE_DATA, returning its single cursor as a
        /// DataTable.
        /// </summary>
        public DataTable getConsineeMasterPinCodeData(ConsineeMasterPinCodeReq inputParameter)
        {
            try
            {
                ErrorModelcs response_msg = new ErrorModelcs();
                DataTable datatble = new DataTable();

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":V_CITY", inputParameter.city, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_STATE", inputParameter.state, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_BRN", inputParameter.branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_CNEE_MAST.STATE_DATA", param, commandType: CommandType.StoredProcedure);
                string _error_msg = param.Get<string>("@MSG");
                // A null MSG means the cursor is read; any text means the cursor is skipped and
                // only the message is returned.
                if (_error_msg != null)
                {
                    response_msg.Status_Message = _error_msg;
                    DataRow dtrow = null;

                    DataColumn dtcol = new DataColumn("Status_Message");
                    dtcol.DataType = System.Type.GetType("System.String");
                    datatble.Columns.Add(dtcol);
                    dtrow = datatble.NewRow();
                    dtrow[0] = response_msg.Status_Message;
                    datatble.Rows.Add(dtrow);
                }
                else
                {
                    Oracle.ManagedDataAccess.Client.OracleDataReader reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)result.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(result);
                    if (reader.HasRows == true)
                    {
                        datatble.Load(reader);
                    }
                }
                return datatble;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Binds only the branch and calls BRN_DATA. It follows the same MSG check and DataTable
        /// loading as the other single-cursor methods.
        /// </summary>
        public DataTable getConsineeMasterCityData(ConsineeMasterCityReq inputParameter)
        {
            try
            {
                ErrorModelcs response_msg = new ErrorModelcs();
                DataTable datatble = new DataTable();

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":V_BRN", inputParameter.branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_CNEE_MAST.BRN_DATA", param, commandType: CommandType.StoredProcedure);
                string _error_msg = param.Get<string>("@MSG");
                if (_error_msg != null)
                {
                    response_msg.Status_Message = _error_msg;
                    DataRow dtrow = null;

                    DataColumn dtcol = new DataColumn("Status_Message");
                    dtcol.DataType = System.Type.GetType("System.String");
                    datatble.Columns.Add(dtcol);
                    dtrow = datatble.NewRow();
                    dtrow[0] = response_msg.Status_Message;
                    datatble.Rows.Add(dtrow);
                }
                else
                {
                    // Load needs a live reader. Reading the field here, before anything else
                    // touches the GridReader, lets the table consume the first result set from its
                    // start.
                    Oracle.ManagedDataAccess.Client.OracleDataReader reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)result.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(result);
                    if (reader.HasRows == true)
                    {
                        datatble.Load(reader);
                    }
                }
                return datatble;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
