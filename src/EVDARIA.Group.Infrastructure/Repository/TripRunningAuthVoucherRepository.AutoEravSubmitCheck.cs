/*
 * Runs a pre-submit check for a trip's automatic ERAV step. It passes the fleet branch, first
 * driver, fleet number and next booking branch to an Oracle stored procedure and returns any
 * message the procedure writes back. An ErrorModelcs with no Status_Message set means the
 * procedure returned no message.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using System.Text.RegularExpressions;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.TableModel;
using EVDARIA.Group.Common.Global;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        /// <summary>
        /// The check itself runs entirely in the database. This method only maps the inputs and
        /// reads the single output.
        /// </summary>
        public  ErrorModelcs TripRunningAuthVoucherTEVAutoERAVSubmitCheck(TripRunningAuthVoucherSaveTevRequestVM inputParameter)
        {

            try
            {
                ErrorModelcs result = new ErrorModelcs();
                OracleDynamicParameters oParam = new OracleDynamicParameters();

                oParam.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oParam.Add(":DRVR1", inputParameter.driverCode1, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oParam.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oParam.Add(":TOBRN", inputParameter.ERVnextBkgBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                // This output parameter reserves up to 500 characters for the procedure's message.
                oParam.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                string query = "cp_erav_pkg.BTN_SUBMIT_CHK";
                var multi = DbConnection.QueryMultiple(query, oParam, null, null, CommandType.StoredProcedure);

                // Output values exist only after the procedure has executed, so this read must
                // follow the call.
                string errmsg = oParam.Get<string>("@ERRMSG");
                // When no message comes back, Status_Message keeps its default from the new
                // ErrorModelcs.
                if (errmsg != null)
                {
                    result.Status_Message= errmsg;
                }

                return result;

            }
            catch (Exception ex)
            {
                // Any database failure propagates unchanged to the caller.
                throw;
            }
        }
    }
}
