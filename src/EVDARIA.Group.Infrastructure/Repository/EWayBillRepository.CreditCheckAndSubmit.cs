/*
 * Runs two stored procedures in the CP_CNSENTRY_PKG Oracle package through Dapper on the
 * repository's shared DbConnection, and turns what they return into view models. GetCreditCheck
 * sends the credit figures from a request model, then checks the procedure's error output before
 * it reads any rows from the returned cursor. SaveCNS sends separate consignment values and builds
 * an ErrorModelcs from two output strings. In both methods the output values are read from the
 * same OracleDynamicParameters object once QueryMultiple has run.
 */
using Dapper;
using Dapper.Oracle;
using Microsoft.Extensions.DependencyInjection;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.Entity;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditCheckVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.EWayBillVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EWayBillRepository : BaseRepository<EWayBillVM>, IEWayBillRepository
    {
        /// <summary>
        /// The result carries either Error or creditcheck, never both. Error text from the
        /// procedure or an empty cursor fills Error; otherwise the cursor rows fill creditcheck.
        /// </summary>
        public CreditCheckList GetCreditCheck(CreditCheckRequestModel creditCheckRequestModel)
        {
            try
            {

                // Stays null unless the error output is null and the cursor is read.
                List<CreditCheck> creditCheck = null;

                CreditCheckList m_CreditCheckList = new CreditCheckList();


                ErrorModelcs error = new ErrorModelcs();
                // The parameter names and Oracle types must match the procedure's signature.
                // Amounts go in as Double, while segment and the flag values go in as Varchar2.
                var dynamicParameters = new OracleDynamicParameters();
                dynamicParameters.Add(":CR_LIMIT", creditCheckRequestModel.CR_LIMIT, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":CR_AMT", creditCheckRequestModel.CR_AMT, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":OSAMT", creditCheckRequestModel.OSAMT, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":ON_ACT_BAL", creditCheckRequestModel.ON_ACT_BAL, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":segment", creditCheckRequestModel.segment, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":GS_KAM_CREDIT_DATA", creditCheckRequestModel.GS_KAM_CREDIT_DATA, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":GS_KAM_FLAG", creditCheckRequestModel.GS_KAM_FLAG, OracleMappingType.Varchar2, ParameterDirection.Input);

                dynamicParameters.Add(":KAM_CREDIT_LIMIT", creditCheckRequestModel.KAM_CREDIT_LIMIT, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":KAM_FLAG", creditCheckRequestModel.KAM_FLAG, OracleMappingType.Varchar2, ParameterDirection.Input);
                // This ref cursor output is what QueryMultiple exposes as the grid that is read
                // further down.
                dynamicParameters.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The output needs a size so that Oracle has a buffer for the returned text, here
                // up to 500 characters.
                dynamicParameters.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var sp = "CP_CNSENTRY_PKG.cp_credit_check";
                // Because of the using declaration, the grid reader is disposed when the try block
                // ends, after any rows have been read.
                using var result = DbConnection.QueryMultiple(sp, dynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                // If this holds any non-null value, the error branch is taken and the cursor is
                // never read.
                string ErrorSaveMessage = dynamicParameters.Get<string>("@p_error");

                if (ErrorSaveMessage != null)
                {
                    error.Status_Message = ErrorSaveMessage;
                    m_CreditCheckList.Error = error;
                }
                else
                {

                    // Passing true buffers the rows, so the list is complete before the reader is
                    // disposed.
                    creditCheck = result.Read<CreditCheck>(true).ToList();

                    // For example, a cursor with zero rows sets Error to "No Data Found" and
                    // leaves creditcheck unset.
                    if (creditCheck.Count() == 0)
                    {
                        error.Status_Message = "No Data Found";
                        m_CreditCheckList.Error = error;
                    }
                    else
                    {
                        m_CreditCheckList.creditcheck = creditCheck;
                    }
                }
                return m_CreditCheckList;
            }
            catch (Exception)
            {
                // Exceptions from the database call reach the caller unchanged.
                throw;
            }
        }
        /// <summary>
        /// Status_Code always receives the p_validation output. When p_error is set, Status_Message
        /// holds that text. When only p_validation is set, Status_Message stays null. When both
        /// outputs are null, Status_Message is "SUCCESS".
        /// </summary>
        public ErrorModelcs SaveCNS(string sac_hsn_code, string goods_exemp, int CNOR, string bkg_brn, string ewbno, string ewbdate,string ewb_valid_dt, string dly_brn, string online_mr, int cnsbasis, string mrno, string mrdt, string segment, double frt_rate, double old_frt_rate, string DivisionCode)
        {
            try
            {

                ErrorModelcs error = new ErrorModelcs();
                var dynamicParameters = new OracleDynamicParameters();
                dynamicParameters.Add(":bkg_brn", bkg_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":ewbno", ewbno, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":ewbdate", ewbdate, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":ewb_valid_dt", ewb_valid_dt, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":dly_brn", dly_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":online_mr", online_mr, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The integer is sent as its decimal text, for example 2 becomes "2", because the
                // parameter is declared as Varchar2.
                dynamicParameters.Add(":cnsbasis", cnsbasis.ToString(), OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":mrno", mrno, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":mrdt", mrdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":segment", segment, OracleMappingType.Varchar2, ParameterDirection.Input);

                // CNOR is the only value passed as Int32. The rates are passed as Double.
                dynamicParameters.Add(":cnor", CNOR, OracleMappingType.Int32, ParameterDirection.Input);
                dynamicParameters.Add(":frt_rate", frt_rate, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":old_frt_rate", old_frt_rate, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":sac_hsn_code", sac_hsn_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":goods_exemp", goods_exemp, OracleMappingType.Varchar2, ParameterDirection.Input);
                

                // p_validation has its own 500-character buffer, separate from p_error.
                dynamicParameters.Add(":p_validation", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                dynamicParameters.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                dynamicParameters.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var sp = "CP_CNSENTRY_PKG.cp_submit_chk_new";
                // This call runs the procedure, and that fills the output parameters that are read
                // next.
                using var result = DbConnection.QueryMultiple(sp, dynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                string ErrorSaveMessage = dynamicParameters.Get<string>("@p_error");
                string Validatenmae = dynamicParameters.Get<string>("@p_validation");

                // p_error is checked before p_validation, so a run that sets both is handled in
                // this branch.
                if (ErrorSaveMessage != null)
                {
                    error.Status_Message = ErrorSaveMessage;
                    error.Status_Code = Validatenmae;
                }
                else if (Validatenmae != null)
                {

                    error.Status_Message = ErrorSaveMessage;
                    error.Status_Code = Validatenmae;
                }
                else
                {
                    // This branch is reached only when both outputs are null, so Status_Code is
                    // null here.
                    error.Status_Message = "SUCCESS";
                    error.Status_Code= Validatenmae;
                }
                return error;
            }
            catch (Exception)
            {
                // Exceptions from the procedure call are rethrown unchanged to the caller.
                throw;
            }
        }

    }

}
