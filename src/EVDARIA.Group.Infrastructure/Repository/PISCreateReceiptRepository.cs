/*
 * Calls three stored procedures in the Oracle package CP_PIS_RECEIPT through Dapper and
 * Dapper.Oracle, using the DbConnection inherited from BaseRepository. Two are lookups that return
 * ref cursors, and the third saves a receipt with its detail rows. Each method builds an
 * OracleDynamicParameters set, runs QueryMultiple, reads the MSG output parameter, and only then
 * maps any cursors. Results come back in an ErrorModelcs, where "202" carries a message from the
 * procedure and "200" marks success or an empty lookup. Exceptions are rethrown to the caller
 * unchanged.
 */
using Dapper;
using Dapper.Oracle;
using Microsoft.Extensions.Configuration;
using System;
using EVDARIA.Group.Common.RequestModel.PISCreateReceiptRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.CommonRepository;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Microsoft.Extensions.Options;
using EVDARIA.Group.Common.Configurations;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.PISCreateReceiptDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class PISCreateReceiptRepository	:BaseRepository<PISCreateReceiptDataVM>,IPISCreateReceiptRepository
    {
        /// <summary>
        /// Looks up two result sets, P and R, for the given V_ACNTR. It returns a list object that
        /// holds whichever lists had rows, plus an Error entry for a procedure message or an empty
        /// set.
        /// </summary>
        public PISCreateReceiptDataVM.PISCreateReceiptAcntrDataList GetPISCreateReceiptAcntrData(PISCreateReceiptAcntr pISCreateReceiptAcntr)
        {
            try
            {
                ErrorModelcs ErrorM = new ErrorModelcs();
                PISCreateReceiptDataVM.PISCreateReceiptAcntrDataList PISCreateReceiptAcntrDataList = new PISCreateReceiptDataVM.PISCreateReceiptAcntrDataList();
                List<PISCreateReceiptAcntrPData> pISCreateReceiptAcntrPList = new List<PISCreateReceiptAcntrPData>();
                List<PISCreateReceiptAcntrRData> pISCreateReceiptAcntrRList = new List<PISCreateReceiptAcntrRData>();
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();

                oracleDynamicParameters.Add(":V_ACNTR", pISCreateReceiptAcntr.V_ACNTR, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The two ref cursors come back as consecutive result sets in the order they are
                // declared here, and the Read calls below depend on that order.
                oracleDynamicParameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleDynamicParameters.Add(":R_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // Size sets the output buffer for the message text at 500 characters.
                oracleDynamicParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output,size:500);
                string query = @"CP_PIS_RECEIPT.ACCNTR_DATA";
                using var multi = DbConnection.QueryMultiple(query, oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                // A non-null MSG is treated as a failure reported by the procedure, and in that
                // case neither cursor is read.
                string Err_Msg = oracleDynamicParameters.Get<string>("@MSG");
                // For example, if the procedure returns any message text, the result has
                // Status_Code "202" with that text and both lists left unset.
                if (Err_Msg != null)
                {
                    ErrorM.Status_Message = Err_Msg;
                    ErrorM.Status_Code = "202";
                    PISCreateReceiptAcntrDataList.Error = ErrorM;
                    return PISCreateReceiptAcntrDataList;
                }
                else
                {
                    // Reads must follow the cursor order: P first, then R, because the grid reader
                    // is forward-only.
                    pISCreateReceiptAcntrPList = multi.Read<PISCreateReceiptAcntrPData>().ToList();
                    pISCreateReceiptAcntrRList = multi.Read<PISCreateReceiptAcntrRData>().ToList();
                    // Both empty checks share one ErrorM instance. If P and R are both empty, the
                    // R message overwrites the P message, and the status stays "200".
                    if (pISCreateReceiptAcntrPList.Count == 0)
                    {
                        ErrorM.Status_Message = "No Data Found P !";
                        ErrorM.Status_Code = "200";
                        PISCreateReceiptAcntrDataList.Error = ErrorM;
                    }
                    else
                    {
                        PISCreateReceiptAcntrDataList.pISCreateReceiptAcntrPDatas = pISCreateReceiptAcntrPList;
                    }
                    // For example, if P has 3 rows and R has none, the P list is filled and Error
                    // reads "No Data Found R !" with code "200". Callers must therefore inspect
                    // the lists as well as the code.
                    if(pISCreateReceiptAcntrRList.Count == 0)
                    {
                        ErrorM.Status_Message = "No Data Found R !";
                        ErrorM.Status_Code = "200";
                        PISCreateReceiptAcntrDataList.Error = ErrorM;
                    }
                    else
                    {
                        PISCreateReceiptAcntrDataList.pISCreateReceiptAcntrRDatas = pISCreateReceiptAcntrRList;
                    }
                    return PISCreateReceiptAcntrDataList;
                }
            }
            catch(Exception)
            {
                // A bare throw keeps the original stack trace, so the try/catch adds no handling
                // of its own.
                throw;
            }
        }

        /// <summary>
        /// Follows the same pattern as the method above, but takes a single V_BRN input and reads
        /// one cursor. A procedure message gives "202", and an empty cursor gives "200" with "No
        /// Data Found !".
        /// </summary>
        public PISCreateReceiptDataVM.PISCreateReceiptDocDataList GetPISCreateReceiptDocData(PISCreateReceiptDoc pISCreateReceiptDoc)
        {
            try
            {
                ErrorModelcs ErrorM = new ErrorModelcs();
                PISCreateReceiptDataVM.PISCreateReceiptDocDataList PISCreateReceiptDocDataList = new PISCreateReceiptDataVM.PISCreateReceiptDocDataList();
                List<PISCreateReceiptDocData> pISCreateReceiptDocList = new List<PISCreateReceiptDocData>();
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();

                oracleDynamicParameters.Add(":V_BRN", pISCreateReceiptDoc.V_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleDynamicParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string query = @"CP_PIS_RECEIPT.DRP_BRN";
                using var multi = DbConnection.QueryMultiple(query, oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                string Err_Msg = oracleDynamicParameters.Get<string>("@MSG");
                if (Err_Msg != null)
                {
                    ErrorM.Status_Message = Err_Msg;
                    ErrorM.Status_Code = "202";
                    PISCreateReceiptDocDataList.Error = ErrorM;
                    return PISCreateReceiptDocDataList;
                }
                else
                {
                    // Runs only when MSG was null, so the cursor is never read after the procedure
                    // has reported a message.
                    pISCreateReceiptDocList = multi.Read<PISCreateReceiptDocData>().ToList();
                    if (pISCreateReceiptDocList.Count == 0)
                    {
                        ErrorM.Status_Message = "No Data Found !";
                        ErrorM.Status_Code = "200";
                        PISCreateReceiptDocDataList.Error = ErrorM;
                    }
                    else
                    {
                        PISCreateReceiptDocDataList.pISCreateReceiptDocDatas = pISCreateReceiptDocList;
                    }
                    return PISCreateReceiptDocDataList;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// Saves a receipt header along with two detail lists, and returns only a status built from
        /// the procedure's MSG text.
        /// </summary>
        public ErrorModelcs PISCreateReceiptSaveData(PISCreateReceiptSaveList pISCreateReceiptSaveList)
        {
            try
            {
                ErrorModelcs ErrorM = new ErrorModelcs();
               
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();

                // Each array starts as null and stays null when its source list is missing or
                // empty, so the procedure then receives a null collection for that parameter.
                string[] Payslip = null;

                string[] PayslipDt = null;

                double[] CHQ_AMT = null;

                string[] RF_ID = null;

                string[] RF_DT = null;

                int[] SR_NO = null;

                // The three payslip arrays are projected from the same list, so index i in each
                // one refers to the same row. For example, 2 rows give Payslip, PayslipDt and
                // CHQ_AMT each a length of 2.
                if(pISCreateReceiptSaveList.pISCreateReceiptSaveDatas != null && pISCreateReceiptSaveList.pISCreateReceiptSaveDatas.Count > 0)
                {
                    Payslip = pISCreateReceiptSaveList.pISCreateReceiptSaveDatas.Select(s => s.V_PAYSLIP).ToArray();
                    PayslipDt = pISCreateReceiptSaveList.pISCreateReceiptSaveDatas.Select(s => s.V_PAYSLIP_DT).ToArray();
                    CHQ_AMT = pISCreateReceiptSaveList.pISCreateReceiptSaveDatas.Select(s => s.V_CHQ_AMT).ToArray();
                }

                // The R arrays come from a second list and are aligned by index only with each
                // other, not with the payslip arrays.
                if(pISCreateReceiptSaveList.pISCreateReceiptSaveRDatas != null && pISCreateReceiptSaveList.pISCreateReceiptSaveRDatas.Count > 0)
                {
                    RF_ID = pISCreateReceiptSaveList.pISCreateReceiptSaveRDatas.Select(s => s.V_RFID).ToArray();
                    RF_DT = pISCreateReceiptSaveList.pISCreateReceiptSaveRDatas.Select(s => s.V_RFDT).ToArray();
                    SR_NO = pISCreateReceiptSaveList.pISCreateReceiptSaveRDatas.Select(s => s.V_SRNO).ToArray();
                }

                oracleDynamicParameters.Add(":V_ACNTR", pISCreateReceiptSaveList.V_ACNTR, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":ACYR", pISCreateReceiptSaveList.ACYR, OracleMappingType.Int32, ParameterDirection.Input);
                oracleDynamicParameters.Add(":V_MRBRN", pISCreateReceiptSaveList.V_MRBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":V_MRNO", pISCreateReceiptSaveList.V_MRNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":V_MRDT", pISCreateReceiptSaveList.V_MRDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":LGNUSR", pISCreateReceiptSaveList.LGNUSR, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":LGNBRN", pISCreateReceiptSaveList.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The arrays are passed as PL/SQL associative arrays, so the procedure receives
                // one element per detail row.
                oracleDynamicParameters.Add(":V_PAYSLIP", Payslip, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":V_PAYSLIP_DT", PayslipDt, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":V_RFID", RF_ID, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":V_RFDT", RF_DT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":V_CHQ_AMT", CHQ_AMT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":V_SRNO", SR_NO, OracleMappingType.Int32, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string query = @"CP_PIS_RECEIPT.BTN_SAVE";
                // No result set is read from this call. The reader exists only to run the
                // procedure and is disposed when the method ends.
                using var multi = DbConnection.QueryMultiple(query, oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                string Err_Msg = oracleDynamicParameters.Get<string>("@MSG");
                // Success is decided by a substring match on the procedure's message text, so
                // changing that wording in the procedure changes the status here. This relies on
                // MSG being set, because a null value throws NullReferenceException, which is then
                // rethrown to the caller.
                if (!Err_Msg.Contains("Record Saved Successfully!"))
                {
                    ErrorM.Status_Code = "202";
                }
                else
                {
                    ErrorM.Status_Code = "200";
                }
                // The message is returned whether the save succeeded or not, so callers can show
                // the procedure's text either way.
                ErrorM.Status_Message = Err_Msg.ToString();
                
                return ErrorM;
            }
            catch (Exception)
            {
                // The exception is rethrown as is, and no error model is built for database or
                // mapping failures.
                throw;
            }
        }

    }
}
