/*
 * Wraps Oracle stored procedures from the CP_SAVE_CLN, CP_VEH_INOUT and CP_CLNUNL_PKG packages
 * behind repository methods. Each method builds an OracleDynamicParameters set from a request
 * model, runs one procedure through the inherited DbConnection with Dapper's QueryMultiple, and
 * turns the procedure's outputs into response objects. Every method follows the same path: bind
 * the inputs, declare varchar error outputs and ref cursor outputs, execute, read the error
 * output, then either copy that message into an ErrorModelcs or read cursor rows from the
 * GridReader. CheckSaveData and SaveData take the same request and bind it identically, flattening
 * its detail rows into parallel PL/SQL associative arrays. No state is kept between calls, and
 * database exceptions pass straight through to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Versioning;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CLNDateVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CLNNOVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetclnToStnVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetCNSCLNDtlVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetHandexpVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.InOUTDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSLHCVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Implements IChallanRepository on top of BaseRepository&lt;ErrorModelcs&gt;, whose
    /// DbConnection every method here uses. The class declares no fields of its own, so each call
    /// builds its own parameters and result objects from scratch.
    /// </summary>
    public class ChallanRepository : BaseRepository<ErrorModelcs>, IChallanRepository
    {
        /// <summary>
        /// Runs CP_SAVE_CLN.cp_vehno_chk for a login branch and vehicle number, and reports the
        /// outcome only through the returned ErrorModelcs. An error text goes to Status_Message;
        /// otherwise a validation text goes to Status_Code. When neither output is set, the model
        /// comes back exactly as constructed.
        /// </summary>
        public ErrorModelcs VehNoChk(GetclnToStnRequestModel getclnToStnRequestModel)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                OracleDynamicParameters oraParam = new OracleDynamicParameters();

                oraParam.Add(":LOGIN_BRN", getclnToStnRequestModel.LOGINBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":VEHNO", getclnToStnRequestModel.VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                // Both varchar outputs are declared with a size of 500, which is the buffer the
                // driver allots for the text the procedure writes back.
                oraParam.Add(":p_validation", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                oraParam.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // The procedure also opens a data cursor, but this method never reads rows from
                // the grid; only the two varchar outputs shape the result.
                oraParam.Add(":p_Data", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                string vEHNO_Chk = "CP_SAVE_CLN.cp_vehno_chk";

                // QueryMultiple executes the procedure at once, so the output parameters can be
                // read straight after this line.
                SqlMapper.GridReader grid = DbConnection.QueryMultiple(vEHNO_Chk, oraParam, commandType: CommandType.StoredProcedure);

                // Outputs are read back by name after execution; a null for either one means the
                // procedure left it unset.
                string errMsg = oraParam.Get<string>("@p_error");
                string validationpMsg = oraParam.Get<string>("@p_validation");

                // p_error takes precedence over p_validation. If both are returned, only the error
                // text is kept and Status_Code stays unset. Example: p_error null and p_validation
                // "X" give a model with Status_Code "X" and no Status_Message.
                if (errMsg != null)
                {
                    errorModel.Status_Message = errMsg;
                }
                else if (validationpMsg != null)
                {
                    errorModel.Status_Code = validationpMsg;
                }
                else
                {
                }

                return errorModel;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so Oracle and Dapper exceptions reach
                // the caller unchanged; the same pattern closes every method below.
                throw;
            }
        }

        /// <summary>
        /// Fetches detail rows for a login branch and destination branch from
        /// CP_SAVE_CLN.CP_GETCNSCLN_DTL. On every path the method assigns either getCNSCLNDtls or
        /// Error, never both.
        /// </summary>
        public GetCNSCLNDtlList GetCNSCLNDtl(GetCNSCLNDtlRequestModel getCNSCLNDtlRequestModel)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                GetCNSCLNDtlList GetCNSCLNDtlList = new GetCNSCLNDtlList();
                List<GetCNSCLNDtl> note = null;
                OracleDynamicParameters oraParam = new OracleDynamicParameters();

                oraParam.Add(":login_brn", getCNSCLNDtlRequestModel.login_brn, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":to_brn", getCNSCLNDtlRequestModel.to_brn, OracleMappingType.Varchar2, ParameterDirection.Input);

                // This cursor is the only result set the procedure returns, so the single
                // grid.Read below maps it.
                oraParam.Add(":p_CNSDATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);

                oraParam.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string GetCNSCLN_Dtl = "CP_SAVE_CLN.CP_GETCNSCLN_DTL";

                SqlMapper.GridReader grid = DbConnection.QueryMultiple(GetCNSCLN_Dtl, oraParam, commandType: CommandType.StoredProcedure);

                string errMsg = oraParam.Get<string>("@p_error");

                // A non-null p_error short-circuits: the cursor is not read, and the list property
                // is left as the constructor set it.
                if (errMsg != null)
                {
                    errorModel.Status_Message = errMsg;
                    GetCNSCLNDtlList.Error = errorModel;
                }
                else
                {
                    // Materialises the cursor with ToList so that Count can be checked and the
                    // list handed out after the grid moves on.
                    note = grid.Read<GetCNSCLNDtl>().ToList();
                    // An empty cursor is treated as a failure rather than an empty success, so
                    // callers see "No Data Found" in Error.Status_Message instead of an empty
                    // list.
                    if (note.Count == 0)
                    {
                        errorModel.Status_Message = "No Data Found";
                        GetCNSCLNDtlList.Error = errorModel;
                    }
                    else
                    {
                        GetCNSCLNDtlList.getCNSCLNDtls = note;
                    }
                    
                }

                return GetCNSCLNDtlList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads four related result sets in one round trip from CP_SAVE_CLN.cp_getcln_tostn and
        /// returns them as a tuple, one list wrapper per cursor. On a procedure error, the same
        /// ErrorModelcs instance is attached to all four wrappers, so a change made through one
        /// wrapper's Error is seen through the other three.
        /// </summary>
        public (GetclnToStnList getclnToStn, TCSLHCList tCSLHCList, CLNList cLNList, CLNDateList cLNDateList) GetclnToStn(GetclnToStnRequestModel getclnToStnRequestModel)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                GetclnToStnList GetclnToStnList = new GetclnToStnList();
                List<GetclnToStn> note = null;


                TCSLHCList TCSLHCList = new TCSLHCList();
                List<TCSLHC> note1 = null;


                CLNList CLNList = new CLNList();
                List<CLNNO_> note2 = new List<CLNNO_>();

                CLNDateList CLNDateList = new CLNDateList();
                List<CLNDate> CLNDate = new List<CLNDate>();

                OracleDynamicParameters oraParam = new OracleDynamicParameters();

                oraParam.Add(":DIVCODE", getclnToStnRequestModel.DIVCODE, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":LOGINBRN", getclnToStnRequestModel.LOGINBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":VEHNO", getclnToStnRequestModel.VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":MODE_TYP", getclnToStnRequestModel.MODE_TYP, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TYP", getclnToStnRequestModel.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);

                // The four cursors come back from the reader as result sets in the order they are
                // added here: p_DLYBRN, p_TCSLHC, p_CLNNO, p_CLNDT. The Read calls below must
                // follow the same order.
                oraParam.Add(":p_DLYBRN", null, OracleMappingType.RefCursor, ParameterDirection.Output);

                oraParam.Add(":p_TCSLHC", null, OracleMappingType.RefCursor, ParameterDirection.Output);

                oraParam.Add(":p_CLNNO", null, OracleMappingType.RefCursor, ParameterDirection.Output);

                oraParam.Add(":p_CLNDT", null, OracleMappingType.RefCursor, ParameterDirection.Output);

                oraParam.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string getcln_tostn = "CP_SAVE_CLN.cp_getcln_tostn";

                // A single execution yields all four cursors and p_error together; nothing is
                // fetched lazily from the database afterwards except the rows of those cursors.
                SqlMapper.GridReader grid = DbConnection.QueryMultiple(getcln_tostn, oraParam, commandType: CommandType.StoredProcedure);

                string errMsg = oraParam.Get<string>("@p_error");

                if (errMsg != null)
                {

                    errorModel.Status_Message = errMsg;
                    GetclnToStnList.Error = errorModel;
                    // One shared ErrorModelcs object is assigned to all four wrappers, and none of
                    // their row lists are set on this path.
                    TCSLHCList.Error = errorModel; CLNList.Error = errorModel; CLNDateList.Error = errorModel;
                }
                else
                {
                    // Reaches the GridReader's non-public field named reader through reflection
                    // and casts it to the ODP.NET OracleDataReader. Its only use is as a null test
                    // before any Read call is made.
                    Oracle.ManagedDataAccess.Client.OracleDataReader objMemOracle = (Oracle.ManagedDataAccess.Client.OracleDataReader)grid.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);

                    // When that reader is null, no cursor is read and no Error is set, so all four
                    // wrappers return with neither rows nor an error.
                    if (objMemOracle != null)
                    {

                        // Each Read consumes exactly one result set. Reading in another order
                        // would map cursor columns onto the wrong view model, and a skipped Read
                        // would shift every later one.
                        note = grid.Read<GetclnToStn>().ToList();
                        note1 = grid.Read<TCSLHC>().ToList();
                        note2 = grid.Read<CLNNO_>().ToList();
                        CLNDate = grid.Read<CLNDate>().ToList();



                        // Unlike GetCNSCLNDtl, empty cursors are passed through as empty lists,
                        // with no "No Data Found" error.
                        GetclnToStnList.getclnToStns = note;
                        TCSLHCList.tCSLHCs = note1;
                        CLNList.cLNNOs = note2;
                        CLNDateList.cLNDateVMs = CLNDate;

                    }

                }

                return (GetclnToStnList, TCSLHCList, CLNList, CLNDateList);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends a challan header and its consignment detail rows to CP_SAVE_CLN.CHECKDATA, and
        /// returns any message the procedure reports in ERRMSG. An ErrorModelcs with no
        /// Status_Message means the procedure returned no message.
        /// </summary>
        public ErrorModelcs CheckSaveData(EVDARIA.Group.Common.RequestModel.CheckSaveDataRequest checkSaveDataList)
        {
            // Each array holds one detail column. Index i in every array belongs to the same
            // detail row, which is how a table of rows reaches the procedure through PL/SQL
            // associative arrays.
            string[] value = null;
            string[] value1 = null;
            DateTime[] value2 = null;
            string[] value3 = null;
            int[] value4 = null;
            int[] value5 = null;
            int[] value6 = null;
            int[] value7 = null;
            int[] value8 = null;
            int[] value9 = null;
            int[] value10 = null;
            int[] value11 = null;
            string[] value13 = null;
            string[] value14 = null;

            // With a null or empty detail list, all arrays stay null, so every detail parameter is
            // bound as null and only the header values carry data. Example: three detail rows
            // produce fourteen arrays of length 3, and value[0] through value14[0] together
            // describe the first row.
            if (checkSaveDataList.checkSaveDataLists != null && checkSaveDataList.checkSaveDataLists.Count > 0)
            {
                // Select keeps list order, so the arrays stay aligned row by row. A row whose
                // string field is null contributes a null element at its index rather than being
                // skipped.
                value = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSBRN).ToArray();
                value1 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSNO).ToArray();
                value2 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSDT).ToArray();
                value3 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSTOBRN).ToArray();
                value4 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_ACTWT).ToArray();
                value5 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_BALACTWT).ToArray();
                value6 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CHRGWT).ToArray();
                value7 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_BALCHRGWT).ToArray();
                value8 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSPKG).ToArray();
                value9 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_DESPPKG).ToArray();
                value10 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_PARTPKG).ToArray();
                value11 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_ITMCD).ToArray();
                value13 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_DDFLAG).ToArray();
                value14 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_DCFLAG).ToArray();
            }

            // The array building sits outside the try, but since the catch only rethrows, a
            // failure there, such as a null request, reaches the caller the same way.
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                OracleDynamicParameters oraParam = new OracleDynamicParameters();

                // Header values are bound as single scalar parameters, one per field of the
                // request, ahead of the detail arrays.
                oraParam.Add(":CLNNO", checkSaveDataList.CLNNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":CLNBRN", checkSaveDataList.CLNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":CLNDT", checkSaveDataList.CLNDT, OracleMappingType.Date, ParameterDirection.Input);

                oraParam.Add(":CLNTOBRN", checkSaveDataList.CLNTOBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":ACT_WT", checkSaveDataList.ACT_WT, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":CHRG_WT", checkSaveDataList.CHRG_WT, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":DISP_MODE", checkSaveDataList.DISP_MODE, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TCS_LHC_NO", checkSaveDataList.TCS_LHC_NO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TCS_LHC_BRN", checkSaveDataList.TCS_LHC_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TCS_LHC_DT", checkSaveDataList.TCS_LHC_DT, OracleMappingType.Date, ParameterDirection.Input);

                oraParam.Add(":TCS_LHC_TOBRN", checkSaveDataList.TCS_LHC_TOBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":VEH_NO", checkSaveDataList.VEH_NO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TO_STN", checkSaveDataList.TO_STN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TOT_CNS", checkSaveDataList.TOT_CNS, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":CRANE_EXPS", checkSaveDataList.CRANE_EXPS, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":HANDLING_EXP", checkSaveDataList.HANDLING_EXP, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":DLYCITY", checkSaveDataList.DLYCITY, OracleMappingType.Varchar2, ParameterDirection.Input);


                //Detail
                oraParam.Add(":D_CNSBRN", value, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                // Every detail array is bound with the PLSQLAssociativeArray collection type, so
                // the procedure receives each column as an index-by table whose element count
                // equals the number of detail rows.
                oraParam.Add(":D_CNSNO", value1, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_CNSDT", value2, OracleMappingType.Date, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_CNSTOBRN", value3, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_ACTWT", value4, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_BALACTWT", value5, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_CHRGWT", value6, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_BALCHRGWT", value7, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_CNSPKG", value8, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_DESPPKG", value9, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_PARTPKG", value10, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_ITMCD", value11, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_DDFLAG", value13, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_DCFLAG", value14, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);



                oraParam.Add(":USER", checkSaveDataList.USER, OracleMappingType.Varchar2, ParameterDirection.Input);

                // ERRMSG is the only output. CHECKDATA declares no cursor, so the grid returned
                // below is never read.
                oraParam.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string checkdata = "CP_SAVE_CLN.CHECKDATA";
                SqlMapper.GridReader grid = DbConnection.QueryMultiple(checkdata, oraParam, commandType: CommandType.StoredProcedure);

                string msg = oraParam.Get<string>("@ERRMSG");
                // Any non-null ERRMSG is copied verbatim into Status_Message; a null leaves the
                // model empty.
                if (msg != null)
                {
                    errorModel.Status_Message = msg;
                }
                else
                {
                }

                return errorModel;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Binds exactly the same header fields and detail arrays as CheckSaveData, in the same
        /// order, but runs CP_SAVE_CLN.SAVEDATA. Keeping the two binding blocks identical means a
        /// request that went through the check is saved with the same values.
        /// </summary>
        public ErrorModelcs SaveData(EVDARIA.Group.Common.RequestModel.CheckSaveDataRequest checkSaveDataList)
        {
            string[] value = null;
            string[] value1 = null;
            DateTime[] value2 = null;
            string[] value3 = null;
            int[] value4 = null;
            int[] value5 = null;
            int[] value6 = null;
            int[] value7 = null;
            int[] value8 = null;
            int[] value9 = null;
            int[] value10 = null;
            int[] value11 = null;
            string[] value13 = null;
            string[] value14 = null;

            // Same flattening as CheckSaveData: null or empty details leave every array null;
            // otherwise each array has one element per row, in list order.
            if (checkSaveDataList.checkSaveDataLists != null && checkSaveDataList.checkSaveDataLists.Count > 0)
            {
                value = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSBRN).ToArray();
                value1 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSNO).ToArray();
                value2 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSDT).ToArray();
                value3 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSTOBRN).ToArray();
                value4 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_ACTWT).ToArray();
                value5 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_BALACTWT).ToArray();
                value6 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CHRGWT).ToArray();
                value7 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_BALCHRGWT).ToArray();
                value8 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_CNSPKG).ToArray();
                value9 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_DESPPKG).ToArray();
                value10 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_PARTPKG).ToArray();
                value11 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_ITMCD).ToArray();
                value13 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_DDFLAG).ToArray();
                value14 = checkSaveDataList.checkSaveDataLists.Select(s => s.D_DCFLAG).ToArray();
            }

            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                OracleDynamicParameters oraParam = new OracleDynamicParameters();



                oraParam.Add(":CLNNO", checkSaveDataList.CLNNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":CLNBRN", checkSaveDataList.CLNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":CLNDT", checkSaveDataList.CLNDT, OracleMappingType.Date, ParameterDirection.Input);

                oraParam.Add(":CLNTOBRN", checkSaveDataList.CLNTOBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":ACT_WT", checkSaveDataList.ACT_WT, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":CHRG_WT", checkSaveDataList.CHRG_WT, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":DISP_MODE", checkSaveDataList.DISP_MODE, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TCS_LHC_NO", checkSaveDataList.TCS_LHC_NO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TCS_LHC_BRN", checkSaveDataList.TCS_LHC_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TCS_LHC_DT", checkSaveDataList.TCS_LHC_DT, OracleMappingType.Date, ParameterDirection.Input);

                oraParam.Add(":TCS_LHC_TOBRN", checkSaveDataList.TCS_LHC_TOBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":VEH_NO", checkSaveDataList.VEH_NO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TO_STN", checkSaveDataList.TO_STN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":TOT_CNS", checkSaveDataList.TOT_CNS, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":CRANE_EXPS", checkSaveDataList.CRANE_EXPS, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":HANDLING_EXP", checkSaveDataList.HANDLING_EXP, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":DLYCITY", checkSaveDataList.DLYCITY, OracleMappingType.Varchar2, ParameterDirection.Input);


                //Detail
                oraParam.Add(":D_CNSBRN", value, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_CNSNO", value1, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_CNSDT", value2, OracleMappingType.Date, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_CNSTOBRN", value3, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_ACTWT", value4, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_BALACTWT", value5, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_CHRGWT", value6, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_BALCHRGWT", value7, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_CNSPKG", value8, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_DESPPKG", value9, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_PARTPKG", value10, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_ITMCD", value11, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_DDFLAG", value13, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraParam.Add(":D_DCFLAG", value14, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);



                oraParam.Add(":USER", checkSaveDataList.USER, OracleMappingType.Varchar2, ParameterDirection.Input);

                // ERRMSG carries the save outcome. As with the check, a null value means the
                // procedure reported nothing and an empty model is returned.
                oraParam.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string saveData = "CP_SAVE_CLN.SAVEDATA";
                SqlMapper.GridReader grid = DbConnection.QueryMultiple(saveData, oraParam, commandType: CommandType.StoredProcedure);

                string msg = oraParam.Get<string>("@ERRMSG");
                // A non-null message is the only signal of a failed save that this method passes
                // back without throwing.
                if (msg != null)
                {
                    errorModel.Status_Message = msg;
                }
                else
                {
                }

                return errorModel;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes a login branch, CNSNO and EWBNO to CP_SAVE_CLN.CP_SAVE_EWBCNS. Oracle folds
        /// unquoted identifiers to upper case, so the mixed-case package name here resolves to the
        /// same package as the other calls.
        /// </summary>
        public ErrorModelcs SaveEWBCNS(SaveEWBCNSRequestModel saveEWBCNSRequestModel)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                OracleDynamicParameters oraParam = new OracleDynamicParameters();
    

                oraParam.Add(":login_brn", saveEWBCNSRequestModel.login_brn, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":CNSNO", saveEWBCNSRequestModel.CNSNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":EWBNO", saveEWBCNSRequestModel.EWBNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // The procedure opens a consignment cursor, but only p_error is used; the returned
                // model carries no row data.
                oraParam.Add(":p_CNSDATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                string SAVE_EWBCNS = "Cp_save_cln.CP_SAVE_EWBCNS";

                SqlMapper.GridReader grid = DbConnection.QueryMultiple(SAVE_EWBCNS, oraParam, commandType: CommandType.StoredProcedure);

                string errMsg = oraParam.Get<string>("@p_error");

                // A null p_error returns an ErrorModelcs with nothing set.
                if (errMsg != null)
                {
                    
                    errorModel.Status_Message = errMsg;
                }
                else
                {

                }

                return errorModel;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads rows from CP_VEH_INOUT.get_data for a login branch, REFNO, REFBRN and FLG. It
        /// returns either the rows or an Error carrying p_error's text.
        /// </summary>
        public InOUTDataList VEHInOutGetData(VEHInOutGetDataRequestModel RequestModel)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                InOUTDataList InOUTDataList = new InOUTDataList();
                List<InOUTData> note = null;
                OracleDynamicParameters oraParam = new OracleDynamicParameters();
               
                oraParam.Add(":LOGIN_BRN", RequestModel.LOGIN_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":REFNO", RequestModel.REFNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":REFBRN", RequestModel.REFBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":FLG", RequestModel.FLG, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);

                oraParam.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string GET_DATA = "CP_VEH_INOUT.get_data";

                // The single cursor p_DATA is the grid's only result set, so one Read consumes it.
                SqlMapper.GridReader grid = DbConnection.QueryMultiple(GET_DATA, oraParam, commandType: CommandType.StoredProcedure);

                string errMsg = oraParam.Get<string>("@p_error");

                // On a procedure error the cursor is left unread and vEHInGetDatas is not
                // assigned.
                if (errMsg != null)
                {
                    errorModel.Status_Message = errMsg;
                    InOUTDataList.Error = errorModel;
                }
                else
                {
                    // There is no empty check here: a cursor with no rows yields an empty
                    // vEHInGetDatas list, and no Error is assigned.
                    note = grid.Read<InOUTData>().ToList();

                    InOUTDataList.vEHInGetDatas = note;
                }

                return InOUTDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Submits one vehicle in/out record to CP_VEH_INOUT.SAVE_data and reports only p_error
        /// through the returned model; the p_DATA cursor the procedure opens is not read.
        /// </summary>
        public ErrorModelcs VEHINOUTSaveData(VEHINOUT_SaveDataRequestModel RequestModel)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                OracleDynamicParameters oraParam = new OracleDynamicParameters();
                

                oraParam.Add(":FLG", RequestModel.FLG, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":LOGIN_BRN", RequestModel.LOGIN_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":REFNO", RequestModel.REFNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":REFBRN", RequestModel.REFBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":REFTOBRN", RequestModel.REFTOBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                // REFDT is bound as Varchar2, so the request's value goes through as text with no
                // conversion here.
                oraParam.Add(":REFDT", RequestModel.REFDT, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":INOUTFLAG", RequestModel.INOUTFLAG, OracleMappingType.Varchar2, ParameterDirection.Input);

                // HAND_AMT is the only numeric input and is bound as Int32; every other input is
                // Varchar2.
                oraParam.Add(":HAND_AMT", RequestModel.HAND_AMT, OracleMappingType.Int32, ParameterDirection.Input);

                oraParam.Add(":FLEETNO", RequestModel.FLEETNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":FROM_LOC", RequestModel.FROM_LOC, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":EMPCODE", RequestModel.EMPCODE, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                oraParam.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                string SAVE_DATA = "CP_VEH_INOUT.SAVE_data";

                SqlMapper.GridReader grid = DbConnection.QueryMultiple(SAVE_DATA, oraParam, commandType: CommandType.StoredProcedure);

                string errMsg = oraParam.Get<string>("@p_error");

                // A null p_error returns an empty model, the same convention as the other save
                // methods.
                if (errMsg != null)
                {
                    errorModel.Status_Message = errMsg;
                }
                else
                {

                }

                return errorModel;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls CP_CLNUNL_PKG.CHECK_DATA with UNL_BRCD, ARDT, lhcno, LHCBR, LHCDT, LORRYNO, CLNBRN
        /// and IND. It returns the cursor rows together with an Error object that is assigned on
        /// every path.
        /// </summary>
        public GETHANDEXPList GetHandFlag(ClnHandExp RequestModel)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                GETHANDEXPList GETHANDEXPList = new GETHANDEXPList();
                List<GETHANDEXP> note = null;
                OracleDynamicParameters oraParam = new OracleDynamicParameters();
                

                oraParam.Add(":UNL_BRCD", RequestModel.UNL_BRCD, OracleMappingType.Varchar2, ParameterDirection.Input);

                // ARDT and LHCDT are bound as Varchar2, so these values reach the procedure as the
                // request's text.
                oraParam.Add(":ARDT", RequestModel.ARDT, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":lhcno", RequestModel.lhcno, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":LHCBR", RequestModel.LHCBR, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":LHCDT", RequestModel.LHCDT, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":LORRYNO", RequestModel.LORRYNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":CLNBRN", RequestModel.CLNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":IND", RequestModel.IND, OracleMappingType.Varchar2, ParameterDirection.Input);

                oraParam.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);

                oraParam.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string CHECK_DATA = "CP_CLNUNL_PKG.CHECK_DATA";

                SqlMapper.GridReader grid = DbConnection.QueryMultiple(CHECK_DATA, oraParam, commandType: CommandType.StoredProcedure);

                string errMsg = oraParam.Get<string>("@p_error");

                // Both branches read the cursor and fill the result the same way; p_error only
                // decides whether Status_Message starts with the procedure's text or with null.
                if (errMsg != null)
                {
                    errorModel.Status_Message = errMsg;
                    GETHANDEXPList.Error = errorModel;
                    note = grid.Read<GETHANDEXP>().ToList();
                    // An empty cursor replaces whatever message was set with "No Data Found".
                    // Otherwise rows are attached while Error still holds p_error's text, so a
                    // caller can receive both rows and an error message.
                    if (note.Count == 0)
                    {
                        errorModel.Status_Message = "No Data Found";
                        GETHANDEXPList.Error = errorModel;
                    }
                    else
                    {
                        GETHANDEXPList.GETHANDEXPDTLS = note;
                    }
                }
                else
                {
                    // Error is assigned even when p_error is null, so callers must test
                    // Status_Message, not whether Error exists. Example: p_error null and two rows
                    // returned give Error.Status_Message null and GETHANDEXPDTLS with two entries.
                    errorModel.Status_Message = errMsg;
                    GETHANDEXPList.Error = errorModel;
                    note = grid.Read<GETHANDEXP>().ToList();
                    if (note.Count == 0)
                    {
                        // On this path the only message a caller can see is "No Data Found", set
                        // when the cursor returned no rows.
                        errorModel.Status_Message = "No Data Found";
                        GETHANDEXPList.Error = errorModel;
                    }
                    else
                    {
                        GETHANDEXPList.GETHANDEXPDTLS = note;
                    }
                }

                return GETHANDEXPList;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
