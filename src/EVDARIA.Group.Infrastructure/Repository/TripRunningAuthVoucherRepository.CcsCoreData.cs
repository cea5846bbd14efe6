/*
 * Runs a stored procedure for one fleet number and packs what it returns into a list response:
 * either an error message, or the cursor rows plus two numeric totals. The procedure's output
 * parameters are read straight after the call and checked before any cursor row is read, so an
 * error reply carries no rows or totals.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        /// <summary>
        /// Returns either a response with only Error set, when the procedure reports a message, or
        /// one with the row list, BALANCE_AMT and US_TRPCNT filled in.
        /// </summary>
        public TripRunningAuthVoucherCCSCoreVM.TripRunningAuthVoucherCCSCoreList getTripRunningAuthVoucherCCSCoreData(TripRunningAuthVoucherCCSCoreRequestVM inputParameter)
        {

            try
            {
                var errorModelcs = new ErrorModelcs();
                var response = new TripRunningAuthVoucherCCSCoreVM.TripRunningAuthVoucherCCSCoreList();
                System.Collections.Generic.IEnumerable<TripRunningAuthVoucherCCSCoreVM.TripRunningAuthVoucherCCSCore> result = null;
                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();
                dynamicParameters.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":BALANCE_AMT", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                dynamicParameters.Add(":US_TRPCNT", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                // This ref cursor output is the result set that QueryMultiple exposes and that is
                // read as rows further down.
                dynamicParameters.Add(":TEMP_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var multi = this.DbConnection.QueryMultiple("cp_tev_ibl_obl.CCSCORE_DTL", dynamicParameters,
                                        commandType: CommandType.StoredProcedure);
                var BALANCE_AMT = dynamicParameters.Get<double>("@BALANCE_AMT");
                var US_TRPCNT = dynamicParameters.Get<double>("@US_TRPCNT");
                var errorMsg = dynamicParameters.Get<string>("@ERRMSG");

                // Any non-null message is treated as failure, and the rows and totals are then
                // left unset on the response.
                if (errorMsg != null)
                {
                    errorModelcs.Status_Message = errorMsg;
                    response.Error = errorModelcs;
                    return response;
                }

                // Buffered reading loads every row before ToList copies them, so the returned list
                // does not depend on the open reader.
                result = multi.Read<TripRunningAuthVoucherCCSCoreVM.TripRunningAuthVoucherCCSCore>(buffered: true);
                response.tripRunningAuthVoucherCCs = result.ToList();
                response.BALANCE_AMT = BALANCE_AMT;
                response.US_TRPCNT = US_TRPCNT;
                return response;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
