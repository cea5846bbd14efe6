/*
 * Reads TCS and TDS data for a login branch from Oracle stored procedures in the CP_TCS_PKG
 * package, using Dapper through the DbConnection inherited from BaseRepository. Each of the four
 * methods follows the same pattern. It binds input values, one or more ref-cursor outputs and a
 * 500-character p_error output, then runs the procedure with QueryMultiple. It checks p_error
 * before reading any cursor. A non-null p_error is copied into an ErrorModelcs on the returned
 * wrapper, and no data is read. The single-cursor methods also turn an empty cursor into a "No
 * Data Found" error, while GetTCSDTL returns empty lists instead.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.API.Models;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LHPTdsrateVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLClnDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDCOLVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDDLYVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLHandlingVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLRateVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLTcsNoVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLTcsNoVM.TCSCLTcsNoList;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TCSCLRepository : BaseRepository<TCSCLTcsNoVM>,
        Core.DataAccess.RepositoryInterface.ITCSCLRepository
    {
        /// <summary>
        /// GetBranchFlag
        /// </summary>
        /// <param name="getLoginBrnFlag"></param>
        /// <returns></returns>
        public TCSCLTcsNoList GetBranchFlag(GetLoginBrnFlagRequestModel getLoginBrnFlag)
        {
            // Any exception from binding, executing or mapping reaches the caller unchanged,
            // because the catch block only rethrows.
            try
            {
                
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TCSCLTcsNoList tCSCLTcsNos = new TCSCLTcsNoList();
                // The list is assigned only on the success path, so on any error the wrapper's
                // data property is never set here.
                List<TCSCLTcsNo> list = null;
                var parametersQr = new OracleDynamicParameters();
                parametersQr.Add(":login_brn", getLoginBrnFlag.login_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                // This ref cursor becomes the first and only result set that QueryMultiple exposes
                // for this call.
                parametersQr.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The size 500 is the buffer length for the error text the procedure returns.
                parametersQr.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var des1 = "CP_TCS_PKG.cp_get_TCSNO";

                // Output parameters, including p_error, are read only after this call has executed
                // the procedure.
                var queryResult = DbConnection.QueryMultiple(des1, parametersQr, commandType: CommandType.StoredProcedure);
                string errorCode = parametersQr.Get<string>("@p_error");
                // Any non-null value counts as failure: the cursor is then left unread and the
                // caller gets just the message in Error.
                if (errorCode != null)
                {
                    errorModelcs.Status_Message = errorCode;
                    tCSCLTcsNos.Error = errorModelcs;

                }
                else
                {
                    var result = queryResult.Read<TCSCLTcsNo>();
                    list = result.ToList();
                    // An empty cursor is reported through Error rather than as an empty list, so
                    // callers have to inspect Error before using the data.
                    if (list.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        tCSCLTcsNos.Error = errorModelcs;

                    }
                    else
                    {
                        tCSCLTcsNos.tCSCLTcsNos = list;
                    }
                }

                return tCSCLTcsNos;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// GetTCSDTL
        /// </summary>
        /// <param name="tCSDTLRequestModel"></param>
        /// <returns></returns>
        public (TCSCLDTLDataList, TCSCLDTLClnDataList, TCSCLDTLHandlingList, TCSCLDTLDDLList, TCSCLDCOLLList) GetTCSDTL(TCSDTLRequestModel tCSDTLRequestModel)
        {
            try
            {
                // All five wrappers are created up front, so the returned tuple always holds five
                // non-null objects, even when the procedure reports an error.
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TCSCLDTLDataList tCSCLDTLDatePayload = new TCSCLDTLDataList();
                List<TCSCLDTLData> list = null;

                TCSCLDTLClnDataList tCSCLDTLClnDatePayload = new TCSCLDTLClnDataList();
                List<TCSCLDTLClnData> list1 = null;

                TCSCLDTLHandlingList tCSCLDTLHandlingPayload = new TCSCLDTLHandlingList();
                List<TCSCLDTLHandling> list2 = null;

                TCSCLDTLDDLList tCSCLDTLDDLPayload = new TCSCLDTLDDLList();
                List<TCSCLDTLDDL> list3 = null;

                TCSCLDCOLLList tCSCLDTLDCOLL = new TCSCLDCOLLList();
                List<TCSCLDCOL> list4 = null;

                var parametersQr = new OracleDynamicParameters();
                parametersQr.Add(":login_brn", tCSDTLRequestModel.login_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parametersQr.Add(":TCSNO", tCSDTLRequestModel.TCSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The five ref cursors are declared in the order the procedure returns them, and
                // the reads below consume them in the same order.
                parametersQr.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parametersQr.Add(":p_CLNDATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parametersQr.Add(":P_HANDLING", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parametersQr.Add(":P_DDLY", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // Reordering these declarations or the Read calls would map rows onto the wrong
                // view-model types.
                parametersQr.Add(":P_DCOL", null, OracleMappingType.RefCursor, ParameterDirection.Output);
           
                // A single p_error covers all five cursors.
                parametersQr.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var des1 = "CP_TCS_PKG.cp_get_TCSDTL";

                var queryResult = DbConnection.QueryMultiple(des1, parametersQr, commandType: CommandType.StoredProcedure);
                string errorCode = parametersQr.Get<string>("@p_error");
                // On error only the first tuple item gets Error set; the other four come back as
                // empty wrappers with no error, so callers must check item one to detect failure.
                if (errorCode != null)
                {
                    errorModelcs.Status_Message = errorCode;
                    tCSCLDTLDatePayload.Error = errorModelcs;

                }
                else
                {

                    // Dapper's grid reader is forward-only, so each Read takes the next cursor in
                    // sequence. For example, the third Read returns the P_HANDLING rows.
                    var result = queryResult.Read<TCSCLDTLData>();
                    list = result.ToList();
                    var result1 = queryResult.Read<TCSCLDTLClnData>();
                    list1 = result1.ToList();
                    var result2 = queryResult.Read<TCSCLDTLHandling>();
                    list2 = result2.ToList();
                    var result3 = queryResult.Read<TCSCLDTLDDL>();
                    list3 = result3.ToList();
                    var result4 = queryResult.Read<TCSCLDCOL>();
                    list4 = result4.ToList();

                    // Unlike the other methods, there is no empty check here: a cursor with zero
                    // rows gives an empty list, not a "No Data Found" error.
                    tCSCLDTLDatePayload.tCSCLDTLDatas = list;
                    tCSCLDTLClnDatePayload.tCSCLDTLClnDatas = list1;
                    tCSCLDTLHandlingPayload.tCSCLDTLHandlings = list2;
                    tCSCLDTLDDLPayload.tCSCLDTLDDLs = list3;
                    tCSCLDTLDCOLL.tCSCLDCOLs = list4;
                }

                return (tCSCLDTLDatePayload, tCSCLDTLClnDatePayload, tCSCLDTLHandlingPayload, tCSCLDTLDDLPayload, tCSCLDTLDCOLL);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// GetTCSRate
        /// </summary>
        /// <param name="tCSCLRateRequestModel"></param>
        /// <returns></returns>
        public TCSCLRateList GetTCSRate(TCSCLRateRequestModel tCSCLRateRequestModel)
        {
            try
            {
                // The flow matches GetBranchFlag, but with a larger set of inputs that select the
                // rate.
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TCSCLRateList TCSCLRateList = new TCSCLRateList();
                List<TCSCLRate> list = null;
                var parametersQr = new OracleDynamicParameters();
                parametersQr.Add(":login_brn", tCSCLRateRequestModel.login_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parametersQr.Add(":TCSNO", tCSCLRateRequestModel.TCSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                // TCSDT is bound as Varchar2, so the procedure receives the date as whatever text
                // the request carries.
                parametersQr.Add(":TCSDT", tCSCLRateRequestModel.TCSDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parametersQr.Add(":FLEETNO", tCSCLRateRequestModel.FLEETNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parametersQr.Add(":ROUTENO", tCSCLRateRequestModel.ROUTENO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parametersQr.Add(":VNDRCODE", tCSCLRateRequestModel.VNDRCODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                // CLNWT is the only input bound as Double; the others in this call are passed as
                // text.
                parametersQr.Add(":CLNWT", tCSCLRateRequestModel.CLNWT, OracleMappingType.Double, ParameterDirection.Input);

                // The rate rows come back through p_RATE, which is the single cursor read below.
                parametersQr.Add(":p_RATE", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parametersQr.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var des1 = "CP_TCS_PKG.cp_get_TCSRATE";

                var queryResult = DbConnection.QueryMultiple(des1, parametersQr, commandType: CommandType.StoredProcedure);
                string errorCode = parametersQr.Get<string>("@p_error");
                // If the procedure sets p_error, the rate cursor is never read, even if it holds
                // rows.
                if (errorCode != null)
                {
                    errorModelcs.Status_Message = errorCode;
                    TCSCLRateList.Error = errorModelcs;

                }
                else
                {
                    var result = queryResult.Read<TCSCLRate>();
                    list = result.ToList();
                    // For example, if the procedure finds no rate for the given fleet and route,
                    // the caller gets Error with "No Data Found" and no rates.
                    if (list.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        TCSCLRateList.Error = errorModelcs;

                    }
                    else
                    {
                        TCSCLRateList.tCSCLRates = list;
                    }
                }

                return TCSCLRateList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Get Tds Details
        /// </summary>
        /// <param name="tCSCLTdsRateRequestModel"></param>
        /// <returns></returns>
        public LHPTdsrateList GetTdsrate(TCSCLTdsRateRequestModel tCSCLTdsRateRequestModel)
        {
            try
            {
                // The procedure name is held in a local constant here rather than in a des1
                // variable; the call itself is the same.
                const string PROCESS = "CP_TCS_PKG.cp_get_tdsrate";
                

                ErrorModelcs errorModelcs = new ErrorModelcs();
                LHPTdsrateList lHPTdsrateList = new LHPTdsrateList();
                List<LHPTdsrate> list = null;
                var parametersQr = new OracleDynamicParameters();
                // Unlike the other methods, the inputs here do not include a TCS number; besides
                // login_brn, they are DIVCD, ven_pan_no and BASEAMT.
                parametersQr.Add(":login_brn", tCSCLTdsRateRequestModel.login_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parametersQr.Add(":DIVCD", tCSCLTdsRateRequestModel.DIVCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parametersQr.Add(":ven_pan_no", tCSCLTdsRateRequestModel.ven_pan_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                // BASEAMT is bound with an Int32 mapping, unlike CLNWT in GetTCSRate, which is
                // bound as Double.
                parametersQr.Add(":BASEAMT", tCSCLTdsRateRequestModel.BASEAMT , OracleMappingType.Int32, ParameterDirection.Input);

                parametersQr.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parametersQr.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var queryResult = DbConnection.QueryMultiple(PROCESS, parametersQr, commandType: CommandType.StoredProcedure);
                string errorCode = parametersQr.Get<string>("@p_error");
                // The error and empty-cursor handling matches GetTCSRate, so callers can treat
                // both results the same way.
                if (errorCode != null)
                {
                    errorModelcs.Status_Message = errorCode;
                    lHPTdsrateList.Error = errorModelcs;

                }
                else
                {                    
                    // The single cursor is read and materialised in one step. The whole result is
                    // buffered into a list before the count check.
                    list = queryResult.Read<LHPTdsrate>().ToList();
                    if (list.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        lHPTdsrateList.Error = errorModelcs;
                    }
                    else
                    {
                        lHPTdsrateList.lHPTdsrates = list;
                    }
                }

                // The wrapper carries either Error or lHPTdsrates on return, never both.
                return lHPTdsrateList;
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
