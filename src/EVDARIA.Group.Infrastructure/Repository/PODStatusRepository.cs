/*
 * Runs the stored procedure CP_PODSTATUS_RPT.GET_POD with seven text filters and returns its
 * report rows together with a status. The procedure's ERRMSG output decides the outcome. A
 * non-null message becomes status 202 with no rows read. A null message leads to reading the
 * RPT_CUR cursor into the list with status 200.
 */
using EVDARIA.Group.Common.RequestModel.PODStatusRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.PODStatusDataVM;
using EVDARIA.Group.Common.Common;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class PODStatusRepository:BaseRepository<PODStatusDataVM>,IPODStatusRepository
    {
        public PODStatusDataVM. PODSTSDataList GetPODSData(PODSTS pODSTS)
        {
            try
            {


                PODSTSDataList pODSTSDataList = new PODSTSDataList();
                List<PODSTSData> pODSTSDatas = null;
                ErrorModelcs error = new ErrorModelcs();
                // Every filter is bound as Varchar2, including FDATE and TDATE, so date text is
                // passed through as given and any parsing is left to the procedure.
                var parameters = new OracleDynamicParameters();
                parameters.Add(":PODFLG", pODSTS.PODFLG, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":SEGMNT", pODSTS.SEGMNT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RGNCD", pODSTS.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTRCD", pODSTS.ACNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BRNCD", pODSTS.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FDATE", pODSTS.FDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", pODSTS.TDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                // RPT_CUR and ERRMSG are outputs: the cursor supplies the result set that Read
                // consumes later, and ERRMSG is given a size of 500 to hold the returned message.
                parameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var userReader = DbConnection.QueryMultiple("CP_PODSTATUS_RPT.GET_POD",
                    parameters, null, null, CommandType.StoredProcedure);
                // Output values are only available after QueryMultiple has run the procedure, and
                // a null message is the only sign of success.
                var errmsg = parameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    error.Status_Message = errmsg;
                    error.Status_Code = "202";
                    pODSTSDataList.Error = error;
                }
                else
                {
                    // The row list is assigned only on this branch, so on the error path
                    // pODSTSDatas keeps whatever the new PODSTSDataList gave it.
                    pODSTSDatas = userReader.Read<PODSTSData>().ToList();
                    pODSTSDataList.pODSTSDatas = pODSTSDatas;
                    error.Status_Message = "SUCCESS";
                    error.Status_Code = "200";
                    pODSTSDataList.Error = error;
                }
                return pODSTSDataList;
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace, so exceptions reach the
                // caller without any status code.
                throw;
            }
        }
    }
}
