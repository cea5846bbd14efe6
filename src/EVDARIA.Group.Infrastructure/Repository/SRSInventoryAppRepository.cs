/*
 * Wraps the stored procedures of one Oracle package behind ISRSInventoryAppRepository, each method
 * running one procedure on the DbConnection inherited from the base class. Each method builds
 * OracleDynamicParameters from the request values plus a 500-character ERRMSG output, runs
 * QueryMultiple, then turns ERRMSG into an ErrorModelcs status: 200 for success, 201 for an empty
 * cursor, 202 for a message from the procedure. The lookup methods read their REF CURSOR only when
 * ERRMSG allows it. The save methods judge success by whether ERRMSG contains a fixed success
 * text, and exceptions are rethrown unchanged.
 */
using Dapper;
using Dapper.Oracle;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.SRSInventoryAppDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public   class SRSInventoryAppRepository : BaseRepository<SRSInventoryAppDataVM>, ISRSInventoryAppRepository
    {

        /// <summary>
        /// Returns the approval grid rows for one cost code together with a URL output. An ERRMSG
        /// containing "Invoice Not Found" is not treated as an error: the cursor is still read, so
        /// that message alone ends as 201 when the cursor is empty or 200 when rows exist.
        /// </summary>
        public SRSInvAppGridBindDataList GetSRSInvAppGridData(SRSInventoryAppRequestVM.SRSInvAppGridBind sRSInvAppGridBind)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                SRSInvAppGridBindDataList sRSInvAppGridBindDataList = new SRSInvAppGridBindDataList();
                List<SRSInvAppGridBindData> sRSInvAppGridBindDatas = null;
                OracleDynamicParameters oParams = new OracleDynamicParameters();
                oParams.Add(":COSTCD", sRSInvAppGridBind.COSTCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Size 500 caps the text read back into this output, as it does for ERRMSG.
                oParams.Add(":HTTPURL", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                oParams.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oParams.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string StoreProc = "CP_SRS_INVENTORY_APRVL.GRID_BIND";

                // QueryMultiple executes the procedure and returns a reader over DTL_CUR, so the
                // output values can be inspected first and the rows read later only if needed.
                var multi = DbConnection.QueryMultiple(StoreProc, oParams, commandType: CommandType.StoredProcedure);

                // A null ERRMSG means the procedure reported nothing. Any other text, except the
                // invoice-not-found case, is returned as a 202 and the cursor is never read.
                var err = oParams.Get<string>("@ERRMSG");
                var HttpURL = oParams.Get<string>("@HTTPURL");

                if (err != null && !err.Contains("Invoice Not Found"))
                {
                    Error.Status_Message = err;
                    Error.Status_Code = "202";
                    sRSInvAppGridBindDataList.Error = Error;
                }
                else
                {
                    // Rows map onto SRSInvAppGridBindData by column name, and the list is put on
                    // the response only when it is non-empty.
                    sRSInvAppGridBindDatas = multi.Read<SRSInvAppGridBindData>().ToList();
                    if (sRSInvAppGridBindDatas.Count == 0)
                    {
                        Error.Status_Message = "No Data Found";
                        Error.Status_Code = "201";
                        sRSInvAppGridBindDataList.Error = Error;

                    }
                    else
                    {
                        Error.Status_Message = "SUCCESS";
                        Error.Status_Code = "200";
                        sRSInvAppGridBindDataList.Error = Error;
                        sRSInvAppGridBindDataList.sRSInvAppGridBindDatas = sRSInvAppGridBindDatas;
                    }
                    // When rows exist and the procedure returned a URL, the URL replaces "SUCCESS"
                    // as the status message. For example, 3 rows and a non-null HTTPURL give
                    // Status_Code 200 with Status_Message equal to that URL. With no rows, the 201
                    // status set above is kept.
                    if (HttpURL != null && sRSInvAppGridBindDatas.Count > 0)
                    {
                        Error.Status_Message = HttpURL;
                        Error.Status_Code = "200";
                    }
                    else if (sRSInvAppGridBindDatas.Count > 0)
                    {
                        Error.Status_Message = "SUCCESS";
                        Error.Status_Code = "200";

                    }
                    // HTTPURL is copied on both the 200 and 201 outcomes, so an empty grid can
                    // still carry a URL.
                    sRSInvAppGridBindDataList.Error = Error;
                    sRSInvAppGridBindDataList.HTTPURL = HttpURL;
                }


                return sRSInvAppGridBindDataList;
            }
            catch (Exception)
            {
                // Bare throw keeps the original stack trace. No status object is built for
                // database or mapping failures, so callers receive the exception itself.
                throw;
            }
        }

        /// <summary>
        /// Fetches one integer reference number for a branch code and document type. The result
        /// comes only from the UPDNO and ERRMSG output parameters, with no cursor to read.
        /// </summary>
        public SRSInvAppRefNoDataList GetSRSInvAppRefNoList(SRSInventoryAppRequestVM.SRSInvAppRefNo sRSInvAppRefNo)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                SRSInvAppRefNoDataList sRSInvAppRefNoDataList = new SRSInvAppRefNoDataList();
                OracleDynamicParameters oParams = new OracleDynamicParameters();
                oParams.Add(":BRNCD", sRSInvAppRefNo.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                oParams.Add(":DTYP", sRSInvAppRefNo.DTYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                oParams.Add(":UPDNO", null, OracleMappingType.Int32, ParameterDirection.Output);
                oParams.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string StoreProc = "CP_SRS_INVENTORY_APRVL.GET_REFNO";

                var multi = DbConnection.QueryMultiple(StoreProc, oParams, commandType: CommandType.StoredProcedure);

                var err = oParams.Get<string>("@ERRMSG");
                // UPDNO is returned only when ERRMSG is null; otherwise the response keeps the
                // default 0.
                var UPDNO = oParams.Get<int>("@UPDNO");

                // Unlike the grid lookup, any non-null ERRMSG counts as an error here, with no
                // message text exempted.
                if (err != null)
                {
                    Error.Status_Message = err;
                    Error.Status_Code = "202";
                    sRSInvAppRefNoDataList.Error = Error;
                }
                else
                {
                    Error.Status_Message = "SUCCESS";
                    Error.Status_Code = "200";
                    sRSInvAppRefNoDataList.Error = Error;
                    sRSInvAppRefNoDataList.UPDNO = UPDNO;

                }


                return sRSInvAppRefNoDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rejects the entries for one cost code. Success depends on the text of ERRMSG, not on its
        /// absence: only a message containing "Record Saved Successfully" yields 200 with
        /// "SUCCESS", and any other message is returned as-is with 202.
        /// </summary>
        public ErrorModelcs SaveSRSInvAppRejact(SRSInventoryAppRequestVM.SRSInvAppRejact sRSInvAppRejact)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();

                OracleDynamicParameters oParams = new OracleDynamicParameters();
                oParams.Add(":COSTCD", sRSInvAppRejact.COSTCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                oParams.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string StoreProc = "CP_SRS_INVENTORY_APRVL.REJ_SRSINV";

                var multi = DbConnection.QueryMultiple(StoreProc, oParams, commandType: CommandType.StoredProcedure);

                var err = oParams.Get<string>("@ERRMSG");
                if (!err.Contains("Record Saved Successfully"))
                {
                    Error.Status_Message = err;
                    Error.Status_Code = "202";
                }
                else
                {
                    Error.Status_Message = "SUCCESS";
                    Error.Status_Code = "200";
                }


                return Error;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Approves entries for a cost code by sending the header values plus the detail lines as
        /// four PL/SQL associative arrays. The arrays are index-aligned, so element i of TYP, QTY,
        /// RATE and ITMCD describes the same line.
        /// </summary>
        public ErrorModelcs SaveSRSInvApprove(SRSInventoryAppRequestVM.SRSInvApprv sRSInvApprv)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                string[] TYP = null;
                int[] QTY = null;
                double[] RATE = null;
                string[] ITMCD = null;
                // With a null or empty detail list, the four arrays stay null and are bound as
                // they are. For example, lines (A,5,1.5,X) and (B,2,3.0,Y) become TYP [A,B], QTY
                // [5,2], RATE [1.5,3.0] and ITMCD [X,Y].
                if (sRSInvApprv.sRSInvAppDs != null && sRSInvApprv.sRSInvAppDs.Count >0)
                {
                    // Each array is projected from the same list in the same order, which keeps
                    // the four arrays aligned.
                    TYP = sRSInvApprv.sRSInvAppDs.Select(s => s.TYP).ToArray();
                    QTY = sRSInvApprv.sRSInvAppDs.Select(s => s.QTY).ToArray();
                    RATE = sRSInvApprv.sRSInvAppDs.Select(s => s.RATE).ToArray();
                    ITMCD = sRSInvApprv.sRSInvAppDs.Select(s => s.ITMCD).ToArray();
                }

                OracleDynamicParameters oParams = new OracleDynamicParameters();
                oParams.Add(":BRNCD", sRSInvApprv.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                oParams.Add(":COSTCD", sRSInvApprv.COSTCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // TOTAMT is passed as the caller gave it; it is not derived here from QTY and
                // RATE.
                oParams.Add(":TOTAMT", sRSInvApprv.TOTAMT, OracleMappingType.Double, ParameterDirection.Input);
                oParams.Add(":INDNO", sRSInvApprv.INDNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                oParams.Add(":USER", sRSInvApprv.USER, OracleMappingType.Varchar2, ParameterDirection.Input);
                // PLSQLAssociativeArray binds each array as one PL/SQL index-by table rather than
                // a scalar, so every line travels in a single procedure call.
                oParams.Add(":TYP", TYP, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oParams.Add(":QTY", QTY, OracleMappingType.Int32, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oParams.Add(":RATE", RATE, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oParams.Add(":ITMCD", ITMCD, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oParams.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string StoreProc = "CP_SRS_INVENTORY_APRVL.APPR_SRSINV";

                var multi = DbConnection.QueryMultiple(StoreProc, oParams, commandType: CommandType.StoredProcedure);

                var err = oParams.Get<string>("@ERRMSG");
                // Same success-text check as the reject call: without "Record Saved Successfully",
                // the procedure's message becomes a 202.
                if (!err.Contains("Record Saved Successfully"))
                {
                    Error.Status_Message = err;
                    Error.Status_Code = "202";
                }
                else
                {
                    Error.Status_Message = "SUCCESS";
                    Error.Status_Code = "200";
                }


                return Error;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Submits the cost code under the given user. It uses the same ERRMSG success text as the
        /// reject and approve calls, so any other message returns 202 with that text.
        /// </summary>
        public ErrorModelcs SaveSRSInvAppSubmit(SRSInventoryAppRequestVM.SRSInvSubmit sRSInvSubmit)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();

                OracleDynamicParameters oParams = new OracleDynamicParameters();
                oParams.Add(":COSTCD", sRSInvSubmit.COSTCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                oParams.Add(":USER", sRSInvSubmit.USER, OracleMappingType.Varchar2, ParameterDirection.Input);
               
                oParams.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string StoreProc = "CP_SRS_INVENTORY_APRVL.BTN_SUBMIT";

                var multi = DbConnection.QueryMultiple(StoreProc, oParams, commandType: CommandType.StoredProcedure);

                var err = oParams.Get<string>("@ERRMSG");
                if (!err.Contains("Record Saved Successfully"))
                {
                    Error.Status_Message = err;
                    Error.Status_Code = "202";
                }
                else
                {
                    Error.Status_Message = "SUCCESS";
                    Error.Status_Code = "200";
                }


                return Error;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists branch code and name pairs for an ACNTRCD value from the BRN_OUT cursor. Any
        /// non-null ERRMSG gives 202 and skips the cursor, and an empty cursor gives 201.
        /// </summary>
        public SRSInvBranchesDataList GetSRSInvBranches(SRSInventoryAppRequestVM.SRSInvBranches sRSInvBranches)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                SRSInvBranchesDataList sRSInvBranchesDataList = new SRSInvBranchesDataList();
                List<SRSInvBranchesData> sRSInvBranchesDatas = null;
                OracleDynamicParameters oParams = new OracleDynamicParameters();
                oParams.Add(":ACNTRCD", sRSInvBranches.ACNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                oParams.Add(":BRN_OUT", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oParams.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string StoreProc = "CP_SRS_INVENTORY_APRVL.GET_BRN";

                var multi = DbConnection.QueryMultiple(StoreProc, oParams, commandType: CommandType.StoredProcedure);

                var err = oParams.Get<string>("@ERRMSG");

                if (err !=null)
                {
                    Error.Status_Message = err;
                    Error.Status_Code = "202";
                    sRSInvBranchesDataList.Error = Error;
                }
                else
                {
                    // Rows map onto SRSInvBranchesData by the BRNCD and BRNNM column names.
                    sRSInvBranchesDatas = multi.Read<SRSInvBranchesData>().ToList();
                    if (sRSInvBranchesDatas.Count == 0)
                    {
                        Error.Status_Message = "No Data Found";
                        Error.Status_Code = "201";
                        sRSInvBranchesDataList.Error = Error;

                    }
                    else
                    {
                        Error.Status_Message = "SUCCESS";
                        Error.Status_Code = "200";
                        sRSInvBranchesDataList.Error = Error;
                        sRSInvBranchesDataList.sRSInvBranchesDatas = sRSInvBranchesDatas;
                    }


                }


                return sRSInvBranchesDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists REFID values for a branch code from DTL_CUR. It follows the same 202, 201 and 200
        /// pattern as the branch lookup, without the URL output or the exempted message of the grid
        /// lookup.
        /// </summary>
        public SRSInvRefIdDataList GetSRSInvRefId(SRSInventoryAppRequestVM.SRSInvRefId sRSInvRefId)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                SRSInvRefIdDataList sRSInvRefIdDataList = new SRSInvRefIdDataList();
                List<SRSInvRefIdData> sRSInvRefIdDatas = null;
                OracleDynamicParameters oParams = new OracleDynamicParameters();
                oParams.Add(":BRNCD", sRSInvRefId.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                oParams.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oParams.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                string StoreProc = "CP_SRS_INVENTORY_APRVL.GET_REFID";

                var multi = DbConnection.QueryMultiple(StoreProc, oParams, commandType: CommandType.StoredProcedure);

                var err = oParams.Get<string>("@ERRMSG");
               

                if (err != null)
                {
                    Error.Status_Message = err;
                    Error.Status_Code = "202";
                    sRSInvRefIdDataList.Error = Error;
                }
                else
                {
                    // The list is attached only when at least one row came back; on 201 the
                    // response list stays null.
                    sRSInvRefIdDatas = multi.Read<SRSInvRefIdData>().ToList();
                    if (sRSInvRefIdDatas.Count == 0)
                    {
                        Error.Status_Message = "No Data Found";
                        Error.Status_Code = "201";
                        sRSInvRefIdDataList.Error = Error;

                    }
                    else
                    {
                        Error.Status_Message = "SUCCESS";
                        Error.Status_Code = "200";
                        sRSInvRefIdDataList.Error = Error;
                        sRSInvRefIdDataList.sRSInvRefIdDatas = sRSInvRefIdDatas;
                    }


                }


                return sRSInvRefIdDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
