/*
 * Wraps procedures in the Oracle package cp_ps_miklrun_cust. Four methods run a procedure that
 * returns one ref cursor and turn it into a DataTable, one maps three cursors into typed lists,
 * and three send scalar values and PL/SQL associative arrays to the submit or update procedures.
 * Every method builds an OracleDynamicParameters set, runs the procedure through Dapper's
 * QueryMultiple on DbConnection, and then checks the ERRMSG output parameter, which is how the
 * procedures report failure. The class keeps no fields of its own, so its methods share only the
 * connection and need no particular call order.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunCustomerItemDataBoundVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Uses DbConnection, which this class does not declare, for every call. Each method disposes
    /// only the GridReader that QueryMultiple returns and leaves the connection alone.
    /// </summary>
    public class MilkRunCustomerRepository : BaseRepository<MilkRunCustomerItemDataBoundVM>, IMilkRunCustomerRepository
    {
        /// <summary>
        /// Returns the customers of one branch by calling GET_CUSTCD with branchCode. The table has
        /// one of three shapes: a single Status_Message row when ERRMSG is set, the cursor's own
        /// columns and rows when it is not, or a table with no columns and no rows when the cursor
        /// is empty.
        /// </summary>
        public DataTable getMilkRunCustomerDtl(MilkRunCustomerReqCustomerDtl inputParameter)
        {
            try
            {
                // Only holds the message on its way into the one-row error table; it is never
                // returned from this method.
                ErrorModelcs errorModelcs = new ErrorModelcs();
                #region get Customer Details

                DataTable _result_dtl = new DataTable();
                OracleDynamicParameters queryParameters2 = new OracleDynamicParameters();
                queryParameters2.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor is declared as an output parameter, so its rows come back as the
                // result set that QueryMultiple exposes, not as a parameter value.
                queryParameters2.Add(":CUST_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The 500 is the buffer size for the message text the procedure writes back.
                queryParameters2.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var result2 = DbConnection.QueryMultiple("cp_ps_miklrun_cust.GET_CUSTCD", queryParameters2, commandType: CommandType.StoredProcedure);
                // Get strips the leading marker, so "@ERRMSG" finds the parameter added as
                // ":ERRMSG". A non-null message means the procedure reported an error, and the
                // cursor is then not read at all.
                var message2 = queryParameters2.Get<string>("@ERRMSG");
                if (message2 != null)
                {
                    errorModelcs.Status_Message = message2;

                    DataRow dr2;
                    // The error table is built by hand with one string column, so a failure shows
                    // up as a table whose only column is Status_Message, distinct from any real
                    // cursor layout.
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    _result_dtl.Columns.Add(dc);
                    dr2 = _result_dtl.NewRow();
                    dr2[0] = errorModelcs.Status_Message;
                    _result_dtl.Rows.Add(dr2);
                }
                else
                {
                    // GridReader offers no public access to its underlying reader, so the
                    // non-public instance field named reader is read by reflection and cast to
                    // OracleDataReader. Handing that reader to DataTable.Load builds the columns
                    // from the cursor's own schema, with no typed model class needed.
                    var result1 = (Oracle.ManagedDataAccess.Client.OracleDataReader)result2.
                        GetType().GetField("reader", System.Reflection.BindingFlags.Instance |
                        System.Reflection.BindingFlags.NonPublic).GetValue(result2);
                    // Load is skipped for an empty cursor, so that case returns a table with no
                    // columns at all, not an empty table carrying the cursor's column names.
                    if (result1.HasRows)
                    {
                        _result_dtl.Load(result1);
                    }
                }
                // Disposing the GridReader also releases the reader that Load consumed; it runs
                // after either branch has finished with the table.
                result2.Dispose();
                #endregion
                return _result_dtl;
            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace, so any database or
                // reflection error reaches the caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// Returns the bill options for one customer of a branch through GET_BILOPT. It follows the
        /// same three-shape contract as the customer list: a Status_Message row, the cursor rows,
        /// or a column-less empty table.
        /// </summary>
        public System.Data.DataTable getMilkRunCustomerBillDtl(MilkRunCustomerReqBillDtl inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                #region Get Bill Details Data
                DataTable _result_dtl = new DataTable();
                OracleDynamicParameters queryParameters2 = new OracleDynamicParameters();
                // Both inputs are bound as Varchar2, so the customer code travels as text here.
                queryParameters2.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                queryParameters2.Add(":CUSTCD", inputParameter.custCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                queryParameters2.Add(":BIL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                queryParameters2.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // The single output cursor BIL_CUR becomes the one result set read below.
                var result2 = DbConnection.QueryMultiple("cp_ps_miklrun_cust.GET_BILOPT", queryParameters2, commandType: CommandType.StoredProcedure);
                // A non-null message selects the error table; a null one lets the cursor be
                // loaded.
                var message2 = queryParameters2.Get<string>("@ERRMSG");
                if (message2 != null)
                {
                    errorModelcs.Status_Message = message2;

                    DataRow dr2;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    _result_dtl.Columns.Add(dc);
                    dr2 = _result_dtl.NewRow();
                    dr2[0] = errorModelcs.Status_Message;
                    _result_dtl.Rows.Add(dr2);
                }
                else
                {

                    // Same reflective access to the GridReader's private reader field as in the
                    // customer list, so the table takes the column layout of BIL_CUR directly.
                    var result1 = (Oracle.ManagedDataAccess.Client.OracleDataReader)result2.
                        GetType().GetField("reader", System.Reflection.BindingFlags.Instance |
                        System.Reflection.BindingFlags.NonPublic).GetValue(result2);
                    // With no rows the table stays without columns, matching the other DataTable
                    // methods.
                    if (result1.HasRows)
                    {
                        _result_dtl.Load(result1);

                    }

                }
                // Releases the reader whether the error table or the cursor data was built.
                result2.Dispose();
                #endregion

                return _result_dtl;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Fills the detail grid by calling SHOW_GRID with supplier, customer and branch codes and
        /// returning DTL_CUR as a DataTable. The return shapes are the same as for the other cursor
        /// methods, so a caller must check for a Status_Message column before treating the rows as
        /// grid data.
        /// </summary>
        public System.Data.DataTable getMilkRunCustomerShowData(MilkRunCustomerReqShow inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                #region Generate Grid Details
                DataTable _result_dtl = new DataTable();

                // Three text inputs, then the cursor and the 500-character message slot.
                OracleDynamicParameters queryParameters6 = new OracleDynamicParameters();
                queryParameters6.Add(":SUPPCD", inputParameter.suppCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                queryParameters6.Add(":CUSTCD", inputParameter.custCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                queryParameters6.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                queryParameters6.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                queryParameters6.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var result6 = DbConnection.QueryMultiple("cp_ps_miklrun_cust.SHOW_GRID", queryParameters6, commandType: CommandType.StoredProcedure);
                // Checked before the cursor is touched; on error the cursor is left unread and
                // disposed below.
                var message6 = queryParameters6.Get<string>("@ERRMSG");
                if (message6 != null)
                {
                    errorModelcs.Status_Message = message6;

                    DataRow dr2;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    _result_dtl.Columns.Add(dc);
                    dr2 = _result_dtl.NewRow();
                    dr2[0] = errorModelcs.Status_Message;
                    _result_dtl.Rows.Add(dr2);
                }
                else
                {
                    // Reflection again exposes the OracleDataReader behind the GridReader so
                    // DataTable.Load can copy DTL_CUR with its own columns.
                    var result1 = (Oracle.ManagedDataAccess.Client.OracleDataReader)result6.
                        GetType().GetField("reader", System.Reflection.BindingFlags.Instance |
                        System.Reflection.BindingFlags.NonPublic).GetValue(result6);
                    if (result1.HasRows)
                    {
                        _result_dtl.Load(result1);
                    }
                }
                // Disposal happens after the table is filled, because Load reads from this same
                // reader.
                result6.Dispose();
                #endregion
                return _result_dtl;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls ADD_ROW with no input values, only the cursor and the message slot, and returns
        /// ROW_CUR as a DataTable under the same three-shape contract as the other table methods.
        /// </summary>
        public System.Data.DataTable getMilkRunCustomerAddRowData(MilkRunCustomerReq inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                #region Add Row

                DataTable _result_dtl = new DataTable();
                OracleDynamicParameters queryParameters7 = new OracleDynamicParameters();
                // Only outputs are declared, so the procedure decides the row content entirely on
                // its own.
                queryParameters7.Add(":ROW_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                queryParameters7.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var result7 = DbConnection.QueryMultiple("cp_ps_miklrun_cust.ADD_ROW", queryParameters7, commandType: CommandType.StoredProcedure);
                // A non-null message replaces the cursor data with the one-row error table.
                var message7 = queryParameters7.Get<string>("@ERRMSG");
                if (message7 != null)
                {
                    errorModelcs.Status_Message = message7;

                    DataRow dr2;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    _result_dtl.Columns.Add(dc);
                    dr2 = _result_dtl.NewRow();
                    dr2[0] = errorModelcs.Status_Message;
                    _result_dtl.Rows.Add(dr2);
                }
                else
                {
                    // The private reader field is read by reflection so the new row keeps the
                    // column layout that ROW_CUR defines.
                    var result1 = (Oracle.ManagedDataAccess.Client.OracleDataReader)result7.
                        GetType().GetField("reader", System.Reflection.BindingFlags.Instance |
                        System.Reflection.BindingFlags.NonPublic).GetValue(result7);
                    // An empty ROW_CUR yields a table with no columns rather than one empty row.
                    if (result1.HasRows)
                    {
                        _result_dtl.Load(result1);
                    }
                }
                // Closes the GridReader after the data has been copied out.
                result7.Dispose();
                #endregion
                return _result_dtl;
            }
            catch (Exception)
            {
                throw;
            }
        }        
        /// <summary>
        /// Loads the lookup data for one branch and division from CUST_ITEMDATABOUND: three cursors
        /// for branches, customers and zones, plus the scalar output DOCBRN. On success all four
        /// are placed on the returned MilkRunCustomerItemDataBoundList; on error only its Error
        /// property is set and none of the lists or DOCBRN are assigned.
        /// </summary>
        public MilkRunCustomerItemDataBoundList getMilkRunCustomerItemDataBoundData(MilkRunCustomerReqItemDataBound inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                MilkRunCustomerItemDataBoundList milkRunCustomerItemDataBoundList = new MilkRunCustomerItemDataBoundList();

                #region Databound Data
                // Start as null and stay null on the error path, since they are only filled inside
                // the success branch.
                List<MilkRunCustomerItemDataBoundBrn> milkRunCustomerItemDataBoundBrns = null;
                List<MilkRunCustomerItemDataBoundCust> milkRunCustomerItemDataBoundCusts = null;
                List<MilkRunCustomerItemDataBoundZone> milkRunCustomerItemDataBoundZones = null;

                OracleDynamicParameters queryParameters1 = new OracleDynamicParameters();
                queryParameters1.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                queryParameters1.Add(":DIV_CODE", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // DOCBRN is a plain text output, not a cursor, so it is read with Get rather than
                // from the result sets.
                queryParameters1.Add(":DOCBRN", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                queryParameters1.Add(":BRN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                queryParameters1.Add(":CUST_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                queryParameters1.Add(":ZONE_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                queryParameters1.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // Three cursor outputs give three result sets, which the GridReader hands out one
                // after another in the order the procedure returns them.
                var result1 = DbConnection.QueryMultiple("cp_ps_miklrun_cust.CUST_ITEMDATABOUND", queryParameters1,commandType: CommandType.StoredProcedure);
                var message1 = queryParameters1.Get<string>("@ERRMSG");
                // Read before the error check, but only copied into the result when ERRMSG is
                // null.
                var _DOCBRN = queryParameters1.Get<string>("@DOCBRN");
                if (message1 != null)
                {
                    
                    // The message is wrapped in ErrorModelcs and attached to the list object
                    // instead of being thrown.
                    errorModelcs.Status_Message = message1;                   
                    milkRunCustomerItemDataBoundList.Error = errorModelcs;
                }
                else
                {
                    // Read calls must follow the order of the cursors: branches, then customers,
                    // then zones. Each Read moves the GridReader to the next result set, so
                    // swapping two lines would map a cursor onto the wrong row type. ToList
                    // materialises each set before the next one is read.
                    milkRunCustomerItemDataBoundBrns = result1.Read<MilkRunCustomerItemDataBoundBrn>().ToList();
                    milkRunCustomerItemDataBoundCusts = result1.Read<MilkRunCustomerItemDataBoundCust>().ToList();
                    milkRunCustomerItemDataBoundZones = result1.Read<MilkRunCustomerItemDataBoundZone>().ToList();

                    milkRunCustomerItemDataBoundList.itemDataBoundBrns = milkRunCustomerItemDataBoundBrns;
                    milkRunCustomerItemDataBoundList.itemDataBoundCusts = milkRunCustomerItemDataBoundCusts;
                    milkRunCustomerItemDataBoundList.itemDataBoundZones = milkRunCustomerItemDataBoundZones;
                    milkRunCustomerItemDataBoundList.DOCBRN = _DOCBRN;
                }
                // Disposed only after all three Read calls, since the lists are drawn from this
                // reader.
                result1.Dispose();
                #endregion
                return milkRunCustomerItemDataBoundList;
            }
            catch (Exception)
            {
                throw;             
            }
        }
        
       
        /// <summary>
        /// Saves a customer's header values with its supplier rows through BTN_SUBMIT. Each
        /// supplier row in reqSubmitListreqs is split into one array per column, and the arrays are
        /// bound as PL/SQL associative arrays, so the whole grid travels in one procedure call.
        /// Returns ErrorModelcs with Status_Message set only when the procedure reports an error.
        /// </summary>
        public ErrorModelcs MilkRunCustomerSubmitData(MilkRunCustomerReqSubmit inputParameter)
        {
                                      
            // One array per grid column; all remain null when there are no rows to send.
            string[] _FlagArray = null;
            string[] _suppCodeArray = null;
            string[] _suppNameArray = null;
            string[] _suppBrnArray = null;
            string[] _addressArray = null;
            string[] _cityArray = null;
            double[] _pincodeArray = null;
            string[] _V_boundArray = null;
            string[] _doc_BranchArray = null;
            string[] _supCustArray = null;
            string[] _mrnInvArray = null;
            string[] _tbbArray = null;
            string[] _txt_TATArray = null;
            string[] _custZNArray = null;
            double[] _distanceArray = null;
            string[] _emailIDArray = null;
            string[] _emailCCArray = null;
            double[] _mobArray = null;
            // Both null and empty lists skip the conversion, so every array parameter is then
            // bound with a null value.
            if(inputParameter.reqSubmitListreqs != null && inputParameter.reqSubmitListreqs.Count > 0)
            {
                // All arrays are built from the same list in the same order, so index i of every
                // array describes row i. For two supplier rows, FLAG, SUPPCODE and the rest each
                // get two elements, and the procedure can pair element 1 of one array with element
                // 1 of another.
                _FlagArray = inputParameter.reqSubmitListreqs.Select(s => s.FLAG).ToArray();
                _suppCodeArray = inputParameter.reqSubmitListreqs.Select(s => s.suppCode).ToArray();
                _suppNameArray = inputParameter.reqSubmitListreqs.Select(s => s.suppName).ToArray();
                _suppBrnArray = inputParameter.reqSubmitListreqs.Select(s => s.suppBrn).ToArray();
                _addressArray = inputParameter.reqSubmitListreqs.Select(s => s.address).ToArray();
                _cityArray = inputParameter.reqSubmitListreqs.Select(s => s.city).ToArray();
                // Pin code, distance and mobile number are typed as double, matching their Double
                // bindings below.
                _pincodeArray = inputParameter.reqSubmitListreqs.Select(s => s.pinCode).ToArray();
                _V_boundArray = inputParameter.reqSubmitListreqs.Select(s => s.V_BOUND).ToArray();
                _doc_BranchArray = inputParameter.reqSubmitListreqs.Select(s => s.xDocBranch).ToArray();
                _supCustArray = inputParameter.reqSubmitListreqs.Select(s => s.supCust).ToArray();
                _mrnInvArray = inputParameter.reqSubmitListreqs.Select(s => s.mrnInv).ToArray();
                _tbbArray = inputParameter.reqSubmitListreqs.Select(s => s.tbb).ToArray();
                _txt_TATArray = inputParameter.reqSubmitListreqs.Select(s => s.txtTat).ToArray();
                _custZNArray = inputParameter.reqSubmitListreqs.Select(s => s.custZN).ToArray();
                _distanceArray = inputParameter.reqSubmitListreqs.Select(s => s.distance).ToArray();
                _emailIDArray = inputParameter.reqSubmitListreqs.Select(s => s.emailId).ToArray();
                _emailCCArray = inputParameter.reqSubmitListreqs.Select(s => s.emailCC).ToArray();
                _mobArray = inputParameter.reqSubmitListreqs.Select(s => s.mob).ToArray();
            }
            
            


            ErrorModelcs errorModelcs = new ErrorModelcs();
            #region Submit
            OracleDynamicParameters queryParameters4 = new OracleDynamicParameters();
            // Scalar header values come first; CUSTCD is bound as Double in this call.
            queryParameters4.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters4.Add(":CUSTCD", inputParameter.custCode, OracleMappingType.Double, ParameterDirection.Input);
            queryParameters4.Add(":CUSTNM", inputParameter.custName, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters4.Add(":BILLOPT", inputParameter.billOpt, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters4.Add(":USER", inputParameter.user, OracleMappingType.Varchar2, ParameterDirection.Input);
            // The collection type makes Oracle pass the array as a PL/SQL associative array rather
            // than a single value; the six nulls leave size, precision and the other options
            // unset.
            queryParameters4.Add(":FLAG", _FlagArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":SUPPCODE", _suppCodeArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":SUPPNM", _suppNameArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":SUPPBRN", _suppBrnArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":ADDRS", _addressArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":CITY", _cityArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            // Numeric columns use the Double mapping so the array element type matches the double
            // arrays built above.
            queryParameters4.Add(":PINCD", _pincodeArray, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":V_BOUND", _V_boundArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":XDOCBRN", _doc_BranchArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":SUPCUST", _supCustArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":MRNINV", _mrnInvArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":TBB", _tbbArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":TXT_TAT", _txt_TATArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":CUSTZN", _custZNArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":DISTNCE", _distanceArray, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":EMAILID", _emailIDArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":EMAILCC", _emailCCArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters4.Add(":MOB", _mobArray, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            // The only output; this procedure returns no cursor.
            queryParameters4.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
            var proc_Name = "cp_ps_miklrun_cust.BTN_SUBMIT";
            // QueryMultiple is used even though no result set is read; the GridReader is disposed
            // at once after the message is taken.
            var result1 = DbConnection.QueryMultiple(proc_Name, queryParameters4, commandType: CommandType.StoredProcedure);
            var message3 = queryParameters4.Get<string>("@ERRMSG");
            result1.Dispose();
            // A null message leaves Status_Message unset, which is how the returned object signals
            // success.
            if (message3 != null)
            {
                errorModelcs.Status_Message = message3;
            }
            return errorModelcs;
            #endregion
        }

        /// <summary>
        /// Updates one supplier entry through BTN_UPDATE using scalar values only, no arrays.
        /// Returns ErrorModelcs carrying the procedure's message, or with Status_Message unset when
        /// ERRMSG comes back null.
        /// </summary>
        public ErrorModelcs MilkRunCustomerUpdateData(MilkRunCustomerReqUpdate inputParameter)
        {
            ErrorModelcs errorModelcs = new ErrorModelcs();
            #region Update
            // Every input is a single value; PINCD is the only numeric one, bound as Double.
            OracleDynamicParameters queryParameters17 = new OracleDynamicParameters();
            queryParameters17.Add(":LGNBRN", inputParameter.loginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters17.Add(":SUPPCODE", inputParameter.suppCode, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters17.Add(":TBB", inputParameter.tbb, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters17.Add(":MRNINV", inputParameter.mrnInv, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters17.Add(":ADDRS", inputParameter.addrs, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters17.Add(":CITY", inputParameter.city, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters17.Add(":PINCD", inputParameter.pinCode, OracleMappingType.Double, ParameterDirection.Input);
            queryParameters17.Add(":BILLOPT", inputParameter.billOption, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters17.Add(":CUSTCD", inputParameter.custCode, OracleMappingType.Varchar2, ParameterDirection.Input);
            queryParameters17.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
            var proc_Name = "cp_ps_miklrun_cust.BTN_UPDATE";
            // No result set is consumed; the call is made for its effect and its ERRMSG output.
            var result1 = DbConnection.QueryMultiple(proc_Name, queryParameters17, commandType: CommandType.StoredProcedure);
            var message3 = queryParameters17.Get<string>("@ERRMSG");
            result1.Dispose();
            // The message is passed back as data instead of being thrown, so the caller must
            // inspect Status_Message.
            if (message3 != null)
            {
                errorModelcs.Status_Message = message3;
            }
            return errorModelcs;
            #endregion
        }

        /// <summary>
        /// Sends a customer's supplier contact rows to BTN_SUBMIT_2, splitting
        /// milkRunCustomerReqBtnSubmit1s into four parallel arrays for supplier code, name, e-mail
        /// and mobile. Returns ErrorModelcs with the procedure's message, if any.
        /// </summary>
        public ErrorModelcs MilkRunCustomerBtnSubmitData(MilkRunCustomerReqBtnSubmit inputParameter)
        {
            string[] _suppCodeArray = null;
            string[] _suppNameArray = null;
            string[] _emailidArray = null;
            double[] _mobArray = null;
            // A null or empty list leaves all four arrays null, and they are bound that way.
            if(inputParameter.milkRunCustomerReqBtnSubmit1s != null && inputParameter.milkRunCustomerReqBtnSubmit1s.Count > 0)
            {
                 // Each array follows the list order, so element i of every array comes from the
                 // same input row; three rows give four arrays of three elements each.
                 _suppCodeArray = inputParameter.milkRunCustomerReqBtnSubmit1s.Select(s => s.SUPPCODE).ToArray();
                 _suppNameArray = inputParameter.milkRunCustomerReqBtnSubmit1s.Select(s => s.SUPPNM).ToArray();
                 _emailidArray = inputParameter.milkRunCustomerReqBtnSubmit1s.Select(s => s.EMAILID).ToArray();
                 _mobArray = inputParameter.milkRunCustomerReqBtnSubmit1s.Select(s => s.MOB).ToArray();
            }
            
            ErrorModelcs errorModelcs = new ErrorModelcs();
            #region Submit 2
            OracleDynamicParameters queryParameters18 = new OracleDynamicParameters();
            queryParameters18.Add(":BRNCD", inputParameter.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
            // CUSTCD is bound as Double here, as in BTN_SUBMIT.
            queryParameters18.Add(":CUSTCD", inputParameter.CUSTCD, OracleMappingType.Double, ParameterDirection.Input);
            queryParameters18.Add(":CUSTNM", inputParameter.CUSTNM, OracleMappingType.Varchar2, ParameterDirection.Input);
            // Bound as associative arrays so all supplier rows go to the procedure in one call.
            queryParameters18.Add(":SUPPCODE", _suppCodeArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters18.Add(":SUPPNM", _suppNameArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters18.Add(":EMAILID", _emailidArray, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters18.Add(":MOB", _mobArray, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
            queryParameters18.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
            var proc_Name = "cp_ps_miklrun_cust.BTN_SUBMIT_2";
            // Only ERRMSG is read back; the GridReader is disposed without reading any result set.
            var result1 = DbConnection.QueryMultiple(proc_Name, queryParameters18, commandType: CommandType.StoredProcedure);
            var message3 = queryParameters18.Get<string>("@ERRMSG");
            result1.Dispose();
            // An empty ErrorModelcs is returned when the procedure sets no message.
            if (message3 != null)
            {
                errorModelcs.Status_Message = message3;
            }
            return errorModelcs;
            #endregion
        }
        
    }
}
