/*
 * Fetches penalty rows for a TCS number, route and login branch by calling an Oracle stored
 * procedure through Dapper, and wraps either the rows or an error message in one result object.
 * The procedure's error output is checked before the cursor is read, so a reported error skips
 * reading rows. An empty row set is also returned as an error message rather than an empty list.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLPenaltyVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TCSCLRepository : BaseRepository<TCSCLTcsNoVM>, ITCSCLRepository
    {
        public TCSCLPenaltyList GetPenalty(TDSCLPenltyRequestModel tDSCLPenltyRequestModel)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                TCSCLPenaltyList penaltyList = new TCSCLPenaltyList();
                List<TCSCLPenalty> tCSCLPenalties = null;
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();
                // All four inputs are bound as Varchar2 strings, ahead of the two output
                // parameters.
                oracleDynamicParameters.Add(":login_brn", tDSCLPenltyRequestModel.login_brn, Dapper.Oracle.OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDynamicParameters.Add(":TCSNO", tDSCLPenltyRequestModel.TCSNO, Dapper.Oracle.OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDynamicParameters.Add(":TCSDT", tDSCLPenltyRequestModel.TCSDT, Dapper.Oracle.OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDynamicParameters.Add(":ROUTENO", tDSCLPenltyRequestModel.ROUTENO, Dapper.Oracle.OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                // The ref cursor output is what QueryMultiple exposes as its result set, and
                // p_error is sized at 500 characters for the procedure's message.
                oracleDynamicParameters.Add(":p_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDynamicParameters.Add(":p_error", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                const string Query = "CP_TCS_PKG.cp_get_penalty";
                var result = DbConnection.QueryMultiple(Query, oracleDynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                string p_error = oracleDynamicParameters.Get<string>("@p_error");
                // Any non-null error text counts as failure; the cursor is then left unread and
                // tCSCLPenalties stays unset on the result.
                if (p_error != null)
                {
                    errorModelcs.Status_Message = p_error;
                    penaltyList.Error = errorModelcs;
                }
                else
                {
                    // Buffered reading loads every row into memory, so Count below is known.
                    tCSCLPenalties = result.Read<TCSCLPenalty>(buffered: true).ToList();
                    // Callers must check Error for both the failure and the empty case.
                    if (tCSCLPenalties.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        penaltyList.Error = errorModelcs;
                    }
                    else
                    {
                        penaltyList.tCSCLPenalties = tCSCLPenalties;
                    }
                }
                return penaltyList;
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace, and database exceptions never
                // produce an error model.
                throw;
            }
        }
    }
}
