/*
 * Calls procedures in the Oracle package CP_LOA_DETAIL through Dapper to fetch, verify, save and
 * export LOA records filtered by year, region, controlling office and branch. Every method takes
 * the same path: it fills an OracleDynamicParameters set, runs one stored procedure with
 * QueryMultiple on the inherited DbConnection, and then reads the 500-character MSG output. A
 * non-null MSG is taken as the procedure's error, and no cursor is read after it. Otherwise the
 * first ref cursor is checked for rows before it is mapped to view models or loaded into a
 * DataTable. Batch inputs are turned into parallel string arrays bound as PL/SQL associative
 * arrays, and the mail lookup checks its date string before any database call.
 */
using Dapper;
using Dapper.Oracle;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.LoaReceivedAndVerifyRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoaReceivedAndVerifyLoaNoVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Each public method makes exactly one procedure call on the DbConnection supplied by
    /// BaseRepository. The class holds no fields of its own, so its methods can be called in any
    /// order.
    /// </summary>
    public class LoaReceivedAndVerifyRepository : BaseRepository<LoaReceivedAndVerifyLoaNoVM>, ILoaReceivedAndVerifyRepository
    {
        #region Get LoaNo Data
        /// <summary>
        /// Returns the LOA numbers that match the filter. Error is set only when the procedure
        /// sends a message, and verifyLoaNos is set only when the first cursor has rows, so a
        /// caller can receive a result with neither filled.
        /// </summary>
        public LoaReceivedAndVerifyLoaNoVM.LoaReceivedAndVerifyLoaNoList getLoaReceivedAndVerifyLoaNoDtails(LoaReceivedAndVerifyReqLoaNo inputParameter)
        {
            try
            {
                ErrorModelcs status = new ErrorModelcs();
                LoaReceivedAndVerifyLoaNoVM.LoaReceivedAndVerifyLoaNoList objResult = new LoaReceivedAndVerifyLoaNoVM.LoaReceivedAndVerifyLoaNoList();
                List<LoaReceivedAndVerifyLoaNo> objData = null;
                // Initialize dynamic parameters instance
                var v_OracleDynamicParameters = new OracleDynamicParameters();

                // acYear is bound as Double here, while the mail lookup binds its year as Int32.
                v_OracleDynamicParameters.Add(":ACYR", inputParameter.acYear, OracleMappingType.Double, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_REGN", inputParameter.region, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_CNTR", inputParameter.controlling, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_BRN", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Two ref cursors come back from this procedure. Only the first, P_DATA, is mapped
                // below; R_DATA is bound but never read in this method.
                v_OracleDynamicParameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                v_OracleDynamicParameters.Add(":R_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // MSG is the error channel. Size 500 caps the text the procedure can return, and
                // any non-null value is treated as a failure.
                v_OracleDynamicParameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Store procedure name
                string strProcedureName = "CP_LOA_DETAIL.GET_LOANO";

                // QueryMultiple runs the procedure at once and exposes the ref cursors as result
                // sets to be read in sequence. Output values such as MSG can only be read after
                // this call.
                var v_MultipleResult = SqlMapper.QueryMultiple(this.DbConnection, strProcedureName, v_OracleDynamicParameters, commandType: CommandType.StoredProcedure);

                Object outputError = v_OracleDynamicParameters.Get<string>("@MSG");
                // A message takes precedence: no cursor is read, so a call that returns both data
                // and a message yields only the error.
                if (outputError != null)
                {
                    status.Status_Message = outputError.ToString();
                    objResult.Error = status;
                    
                }
                else
                {
                    // Uses reflection to take the OracleDataReader held in the GridReader's
                    // non-public instance field named reader. This lets HasRows be tested on the
                    // current result set, which at this point is the first cursor.
                    OracleDataReader myDataReader = (OracleDataReader)v_MultipleResult.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Instance).GetValue(v_MultipleResult);
                    // When P_DATA is empty nothing is read, and verifyLoaNos keeps whatever value
                    // the newly built list object started with.
                    if (myDataReader.HasRows)
                    {
                        // Read maps each row's columns to LoaReceivedAndVerifyLoaNo properties by
                        // name and moves the GridReader past this result set.
                        objData = v_MultipleResult.Read<LoaReceivedAndVerifyLoaNo>().ToList();
                        objResult.verifyLoaNos = objData;
                    }
                }
                // Disposing the GridReader closes the reader underneath it. This line is reached
                // only when nothing above has thrown.
                v_MultipleResult.Dispose();
                return objResult;
            }
            catch (Exception objException)
            {
                // Rethrows with the original stack trace; the catch block neither logs nor wraps
                // the exception.
                throw;
            }
        }
        #endregion

        #region Btn Verified
        /// <summary>
        /// Sends a batch of verified LOA rows together with the login user, command, file, division
        /// and branch. It returns a status whose Status_Message is set only when the procedure
        /// reports one.
        /// </summary>
        public ErrorModelcs LoaReceivedAndVerifyBtnVerifiedData(LoaReceivedAndVerifyBtnVerified inputParameter)
        {
            try
            {
                string[] v_branch = null;
                string[] v_loano = null;
                string[] v_loadt = null;
                string[] v_rmks = null;

                // Each list element adds one entry at the same index of all four arrays. For
                // example, three rows give arrays of length 3, and index 1 of each array describes
                // the second row. With a null or empty list, all four arrays stay null.
                if (inputParameter.verifyBtnVerifiedLists != null && inputParameter.verifyBtnVerifiedLists.Count > 0)
                {
                    v_branch = inputParameter.verifyBtnVerifiedLists.Select(s => s.V_BRN).ToArray();
                    v_loano = inputParameter.verifyBtnVerifiedLists.Select(s => s.V_LOANO).ToArray();
                    v_loadt = inputParameter.verifyBtnVerifiedLists.Select(s => s.V_LOADT).ToArray();
                    v_rmks = inputParameter.verifyBtnVerifiedLists.Select(s => s.V_RMKS).ToArray();
                }

                var status = new ErrorModelcs();
                // Call procedure here
                var v_OracleDynamicParameters = new OracleDynamicParameters();
                v_OracleDynamicParameters.Add(":LGNUSR", inputParameter.loginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_CMD", inputParameter.cmd, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_FILE", inputParameter.file, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Double, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":BRN", inputParameter.branch, OracleMappingType.Varchar2, ParameterDirection.Input);

                // Each array is bound as a PL/SQL associative array of Varchar2, so the whole
                // batch reaches the procedure in a single call.
                v_OracleDynamicParameters.Add(":V_BRN", v_branch, OracleMappingType.Varchar2, ParameterDirection.Input, null, false, 0, 0, null, DataRowVersion.Current, OracleMappingCollectionType.PLSQLAssociativeArray);
                v_OracleDynamicParameters.Add(":V_LOANO", v_loano, OracleMappingType.Varchar2, ParameterDirection.Input, null, false, 0, 0, null, DataRowVersion.Current, OracleMappingCollectionType.PLSQLAssociativeArray);
                v_OracleDynamicParameters.Add(":V_LOADT", v_loadt, OracleMappingType.Varchar2, ParameterDirection.Input, null, false, 0, 0, null, DataRowVersion.Current, OracleMappingCollectionType.PLSQLAssociativeArray);
                v_OracleDynamicParameters.Add(":V_RMKS", v_rmks, OracleMappingType.Varchar2, ParameterDirection.Input, null, false, 0, 0, null, DataRowVersion.Current, OracleMappingCollectionType.PLSQLAssociativeArray);

                v_OracleDynamicParameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Store procedure name
                string strProcedureName = "CP_LOA_DETAIL.BTN_VERIFIED";

                // No cursor is declared for this procedure, and QueryMultiple serves only to run
                // it; only the MSG output is used afterwards.
                var v_MultipleResult = SqlMapper.QueryMultiple(this.DbConnection, strProcedureName, v_OracleDynamicParameters, commandType: CommandType.StoredProcedure);

                Object outputError = v_OracleDynamicParameters.Get<string>("@MSG");
                // With no message, the returned status is the newly constructed ErrorModelcs, left
                // unchanged.
                if(outputError != null)
                {
                    status.Status_Message = outputError.ToString();
                }
                v_MultipleResult.Dispose();

                // Result
                return status;
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        #endregion
        #region Excel Data
        /// <summary>
        /// Returns the export rows of CP_LOA_DETAIL.EXCEL_DATA as a DataTable. inputParameter is
        /// not bound, so the procedure receives only the two output parameters.
        /// </summary>
        public DataTable LoaReceivedAndVerifyExcelData(LoaReceivedAndVerifyExcelData inputParameter)
        {
            try
            {
                ErrorModelcs status = new ErrorModelcs();
                DataTable data = new DataTable();
                // Call procedure here
                var v_OracleDynamicParameters = new OracleDynamicParameters();
                v_OracleDynamicParameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                v_OracleDynamicParameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Store procedure name
                string strProcedureName = "CP_LOA_DETAIL.EXCEL_DATA";

                var v_MultipleResult = SqlMapper.QueryMultiple(this.DbConnection, strProcedureName, v_OracleDynamicParameters, commandType: CommandType.StoredProcedure);


                Object outputError = v_OracleDynamicParameters.Get<string>("@MSG");
                // On a message, the returned table has a single string column, Status_Message,
                // with one row holding that text. The error therefore comes back in the same
                // DataTable type as the data.
                if (outputError != null)
                {
                    status.Status_Message = outputError.ToString();

                    DataRow dr = null;
                    DataColumn column = new DataColumn("Status_Message");
                    column.DataType = System.Type.GetType("System.String");

                    // The column must be added before NewRow is called, so that the new row has a
                    // slot at index 0.
                    data.Columns.Add(column);
                    dr = data.NewRow();
                    // Store data to row
                    dr[0] = status.Status_Message;

                    // Add row to table
                    data.Rows.Add(dr);
                }
                else
                {
                    OracleDataReader myDataReader = (OracleDataReader)v_MultipleResult.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic |
                   System.Reflection.BindingFlags.Instance).GetValue(v_MultipleResult);
                    // An empty cursor yields a DataTable with no columns and no rows, which
                    // differs from the one-column error table.
                    if (myDataReader.HasRows)
                    {
                        // Load builds the columns from the reader's schema and copies every row of
                        // P_DATA.
                        data.Load(myDataReader);
                    }
                }
                v_MultipleResult.Dispose();
                return data;
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        #endregion

        #region Courier Data
        /// <summary>
        /// Fetches courier-received rows for the same year, region, controlling and branch filter
        /// as the LOA-number lookup. It returns either the data rows or the one-row Status_Message
        /// table.
        /// </summary>
        public DataTable LoaReceivedAndVerifyCourierData(LoaReceivedAndVerifyReqCourier inputParameter)
        {
            try
            {
                ErrorModelcs status = new ErrorModelcs();
                DataTable data = new DataTable();
                // Call procedure here
                var v_OracleDynamicParameters = new OracleDynamicParameters();
                v_OracleDynamicParameters.Add(":ACYR", inputParameter.acYear, OracleMappingType.Double, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_REGN", inputParameter.region, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_CNTR", inputParameter.controlling, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_BRN", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);

                v_OracleDynamicParameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                v_OracleDynamicParameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Store procedure name
                string strProcedureName = "CP_LOA_DETAIL.COURIER_RCVD";

                var v_MultipleResult = SqlMapper.QueryMultiple(this.DbConnection, strProcedureName, v_OracleDynamicParameters, commandType: CommandType.StoredProcedure);


                Object outputError = v_OracleDynamicParameters.Get<string>("@MSG");
                if (outputError != null)
                {
                    status.Status_Message = outputError.ToString();

                    DataRow dr = null;
                    DataColumn column = new DataColumn("Status_Message");
                    column.DataType = System.Type.GetType("System.String");

                    data.Columns.Add(column);
                    dr = data.NewRow();
                    // Store data to row
                    dr[0] = status.Status_Message;

                    // Add row to table
                    data.Rows.Add(dr);
                }
                else
                {
                    OracleDataReader myDataReader = (OracleDataReader)v_MultipleResult.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic |
                   System.Reflection.BindingFlags.Instance).GetValue(v_MultipleResult);
                    // Only the first result set is checked and loaded; this procedure declares no
                    // second cursor.
                    if (myDataReader.HasRows)
                    {
                        data.Load(myDataReader);
                    }
                }
                v_MultipleResult.Dispose();
                return data;
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        #endregion

        #region Save Data
        /// <summary>
        /// Saves a batch of LOA rows under the caller's role type, login branch and login user. The
        /// procedure returns both a P_DATA cursor and MSG.
        /// </summary>
        public DataTable LoaReceivedAndVerifySaveData(LoaReceivedAndVerifyReqSave inputParameter)
        {

            try
            {
                string[] v_branch = null;
                string[] v_loano = null;
                string[] v_loadt = null;
                // Builds three parallel arrays with one entry per list row, in list order. Unlike
                // the verify batch, no remarks array is sent. A null or empty list leaves all
                // three arrays null.
                if (inputParameter.verifyReqSaveLists != null && inputParameter.verifyReqSaveLists.Count > 0)
                {
                    v_branch = inputParameter.verifyReqSaveLists.Select(s => s.V_BRN).ToArray();
                    v_loano = inputParameter.verifyReqSaveLists.Select(s => s.V_LOANO).ToArray();
                    v_loadt = inputParameter.verifyReqSaveLists.Select(s => s.V_LOADT).ToArray();
                }

                ErrorModelcs status = new ErrorModelcs();
                DataTable data = new DataTable();
                // Call procedure here
                var v_OracleDynamicParameters = new OracleDynamicParameters();

                v_OracleDynamicParameters.Add(":ROLE_TYP", inputParameter.roleType, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":LGNUSR", inputParameter.loginUser, OracleMappingType.Varchar2, ParameterDirection.Input);

                v_OracleDynamicParameters.Add(":V_BRN", v_branch, OracleMappingType.Varchar2, ParameterDirection.Input, null, false, 0, 0, null, DataRowVersion.Current, OracleMappingCollectionType.PLSQLAssociativeArray);
                v_OracleDynamicParameters.Add(":V_LOANO", v_loano, OracleMappingType.Varchar2, ParameterDirection.Input, null, false, 0, 0, null, DataRowVersion.Current, OracleMappingCollectionType.PLSQLAssociativeArray);
                v_OracleDynamicParameters.Add(":V_LOADT", v_loadt, OracleMappingType.Varchar2, ParameterDirection.Input, null, false, 0, 0, null, DataRowVersion.Current, OracleMappingCollectionType.PLSQLAssociativeArray);
                // P_DATA is declared after the arrays, and its rows fill the returned table only
                // when MSG is null.
                v_OracleDynamicParameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                v_OracleDynamicParameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Store procedure name
                string strProcedureName = "CP_LOA_DETAIL.BTN_SAVE";

                var v_MultipleResult = SqlMapper.QueryMultiple(this.DbConnection, strProcedureName, v_OracleDynamicParameters, commandType: CommandType.StoredProcedure);

                Object outputError = v_OracleDynamicParameters.Get<string>("@MSG");
                // When there is a message, the save result is reported only as the one-row
                // Status_Message table, even if P_DATA also had rows.
                if (outputError != null)
                {
                    status.Status_Message = outputError.ToString();

                    DataRow dr = null;
                    DataColumn column = new DataColumn("Status_Message");
                    column.DataType = System.Type.GetType("System.String");

                    data.Columns.Add(column);
                    dr = data.NewRow();
                    // Store data to row
                    dr[0] = status.Status_Message;

                    // Add row to table
                    data.Rows.Add(dr);
                }
                else
                {
                    OracleDataReader myDataReader = (OracleDataReader)v_MultipleResult.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic |
                   System.Reflection.BindingFlags.Instance).GetValue(v_MultipleResult);
                    if (myDataReader.HasRows)
                    {
                        data.Load(myDataReader);
                    }
                }
                v_MultipleResult.Dispose();
                return data;
            }
            catch (Exception objException)
            {
                throw;
            }
        }

        #endregion 
        #region Get MailData
        /// <summary>
        /// Looks up mail and LOA details for one branch, LOA number and LOA date. It returns two
        /// lists on success or an Error otherwise.
        /// </summary>
        public LoaReceivedAndVerifyLoaNoVM.LoaReceivedAndVerifyGetMailList getLoaReceivedAndVerifyMailDtails(LoaReceivedAndVerifyReqMail inputParameter)
        {
            try
            {
                ErrorModelcs status = new ErrorModelcs();
                LoaReceivedAndVerifyLoaNoVM.LoaReceivedAndVerifyGetMailList objResult = new LoaReceivedAndVerifyLoaNoVM.LoaReceivedAndVerifyGetMailList();
                // A null date becomes an empty string, which fails the format check. A missing
                // date therefore returns the format message without touching the database.
                string dateVal = inputParameter.V_LOADT ?? "";
                // The check runs before any parameter is built, so a date written with a numeric
                // month, for example, never reaches Convert.ToDateTime.
                if (! checkDateFormat(dateVal)){
                    status.Status_Message = "LOA Date Format should be dd-MMM-yyyy !";
                    objResult.Error = status;
                    return objResult;
                }
                List<LoaReceivedAndVerifyMailData> objMailData = null;
                List<LoaReceivedAndVerifyLoaData> objLoaData = null;
                // Initialize dynamic parameters instance
                var v_OracleDynamicParameters = new OracleDynamicParameters();

                v_OracleDynamicParameters.Add(":ACYR", inputParameter.acYear, OracleMappingType.Int32, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_BRN", inputParameter.V_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                v_OracleDynamicParameters.Add(":V_LOANO", inputParameter.V_LOANO, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The checked string is converted with Convert.ToDateTime and bound as an Oracle
                // Date, not as text.
                v_OracleDynamicParameters.Add(":V_LOADT", Convert.ToDateTime(inputParameter.V_LOADT), OracleMappingType.Date, ParameterDirection.Input);
                
                v_OracleDynamicParameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                v_OracleDynamicParameters.Add(":R_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                v_OracleDynamicParameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Store procedure name
                string strProcedureName = "CP_LOA_DETAIL.GET_MAIL";

                var v_MultipleResult = SqlMapper.QueryMultiple(this.DbConnection, strProcedureName, v_OracleDynamicParameters, commandType: CommandType.StoredProcedure);
                

                Object outputError = v_OracleDynamicParameters.Get<string>("@MSG");
                if (outputError != null)
                {
                    status.Status_Message = outputError.ToString();
                    objResult.Error = status;
                }
                else
                {

                    OracleDataReader myDataReader = (OracleDataReader)v_MultipleResult.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic |
                   System.Reflection.BindingFlags.Instance).GetValue(v_MultipleResult);
                    // HasRows reflects only the first cursor, P_DATA. When it is empty neither
                    // list is read, so loaDatas stays unassigned even if R_DATA had rows.
                    if (myDataReader.HasRows)
                    {
                        // These two Read calls must stay in this order, because the GridReader
                        // only moves forward through the cursors: first P_DATA as mail rows, then
                        // R_DATA as LOA rows.
                        objMailData = v_MultipleResult.Read<LoaReceivedAndVerifyMailData>().ToList();
                        objLoaData = v_MultipleResult.Read<LoaReceivedAndVerifyLoaData>().ToList();
                        objResult.mailDatas = objMailData;
                        objResult.loaDatas = objLoaData;
                    }
                }
                v_MultipleResult.Dispose();
                return objResult;
            }
            catch (Exception objException)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when strDate parses exactly as dd-MMM-yyyy, using invariant English
        /// month abbreviations.
        /// </summary>
        private bool checkDateFormat(string strDate)
        {
            var result = new DateTime();

            // The bool returned by TryParseExact is not used. On failure the out value is
            // DateTime.MinValue, whose year is 1.
            DateTime.TryParseExact(
                strDate,
                "dd-MMM-yyyy", // accepted format
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None,
                out result);

            // Year 1 marks failure. A one-digit day or a full month name fails the exact parse and
            // leaves year 1, so the method returns false. A successful parse whose four-digit year
            // is 0001 is rejected as well.
            if (result.Year <= 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }

}
