/*
 * Runs the Oracle stored procedure CP_BILL_REGISTER.GET_CBS for one centre, CBS number and
 * accounting year, and packs its result into a BillRegisterPrintingCBSDtlList. The request values
 * go in as input parameters, and the procedure hands back two strings through output parameters. A
 * non-null MSG is treated as the outcome and copied into the error model; otherwise the CBSDT text
 * becomes the result.
 */
using System;
using System.Data;
using Npgsql;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper.Oracle;
using Dapper;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;


namespace EVDARIA.Group.Infrastructure.Repository
{
    public class BillRegisterPrintingRepository : BaseRepository<BillRegisterPrintingVM>, IBillRegisterPrintingRepository
    {
        #region Get CBS
        public BillRegisterPrintingVM.BillRegisterPrintingCBSDtlList getBillRegisterPrintingCBSDtlData(BillRegisterPrintingRequestVM inputParameter)
        {
            
            try
            {
               
                // Returned in both branches, so callers always get a non-null Error and must check
                // Status_Message rather than testing Error for null.
                var sb1 = new ErrorModelcs();

                var oReturn = new BillRegisterPrintingVM.BillRegisterPrintingCBSDtlList();
                
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_CNTR", inputParameter.cntrCd, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameters.Add(":V_CBSNO", inputParameter.cbsNo, dbType: OracleMappingType.Double, direction: ParameterDirection.Input);
                parameters.Add(":ACYR", inputParameter.acYear, dbType: OracleMappingType.Double, direction: ParameterDirection.Input);
               

                // Both output parameters reserve 500 characters for the text the procedure writes
                // back.
                parameters.Add(":CBSDT", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var reader = DbConnection.QueryMultiple(commandType: CommandType.StoredProcedure, sql: "CP_BILL_REGISTER.GET_CBS", param: parameters);
                // Dapper fills output parameter values once the grid reader is finished, so the
                // reader is disposed before the Get calls below.
                reader.Dispose();

                String strCBS_DETAILS = parameters.Get<string>("@CBSDT");
                String strReturnMessage = parameters.Get<string>("@MSG");
               
                // Any non-null MSG, even an empty string, counts as an error, and CBSDT is then
                // left unset.
                if (strReturnMessage != null)
                {
                    sb1.Status_Message = strReturnMessage;
                    oReturn.Error = sb1;
                }
                else
                {

                    oReturn.CBSDT = strCBS_DETAILS;
                    oReturn.Error = sb1;
                }

               
                return oReturn;
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, keeping its stack trace, so callers
                // see the database or Dapper failure directly.
                throw;
            }
        }
       
        #endregion
    }
}
