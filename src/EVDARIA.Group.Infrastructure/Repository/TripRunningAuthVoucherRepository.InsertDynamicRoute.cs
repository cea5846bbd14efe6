/*
 * Saves a dynamic route through the Oracle stored procedure CP_DYNAMIC_ROUTE.INS_ROUTE_DTL. The
 * route's header values are bound as scalar parameters. Its waypoint list is split into six
 * parallel arrays, one per field, and each array is passed as a PL/SQL associative array. After
 * the call, two output parameters are read back, the route id and a message, and both are returned
 * to the caller in a TripRunningAuthVoucherDRouteVM.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.TripRunningAuthVoucherDRouteRequestModel;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Core.DataAccess.ModelCalss;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ViewModels;
using EVDARIA.Group.Infrastructure.Base;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        public TripRunningAuthVoucherDRouteVM TripRunningAuthVoucherInsertDRoute(TripRunningAuthVoucherDRouteInsert inputparameter)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                TripRunningAuthVoucherDRouteVM TripRunningVM = new TripRunningAuthVoucherDRouteVM();

                var param = new OracleDynamicParameters();

                // The arrays stay null when the waypoint list is null or empty, so the six array
                // parameters are then bound with null values.
                string[] V_CITY = null;
                string[] V_PINCODE = null;
                string[] V_LATITUDE = null;
                string[] V_LONGITUDE = null;
                double[] V_WAY_SEQ_NO = null;
                double[] V_WAY_SEQ_KM = null;
                if (inputparameter.tripRunningAuthVoucherDRouteInsertList != null && inputparameter.tripRunningAuthVoucherDRouteInsertList.Count > 0)
                {
                    // Every array is projected from the same list in the same order, so index i in
                    // all six arrays describes the same waypoint. For example, a three-stop list
                    // gives six arrays of length three, and V_CITY[1] belongs with V_PINCODE[1].
                    V_CITY = inputparameter.tripRunningAuthVoucherDRouteInsertList.Select(s => s.V_CITY).ToArray();
                    V_PINCODE = inputparameter.tripRunningAuthVoucherDRouteInsertList.Select(s => s.V_PINCODE).ToArray();
                    V_LATITUDE = inputparameter.tripRunningAuthVoucherDRouteInsertList.Select(s => s.V_LATITUDE).ToArray();
                    V_LONGITUDE = inputparameter.tripRunningAuthVoucherDRouteInsertList.Select(s => s.V_LONGITUDE).ToArray();
                    V_WAY_SEQ_NO = inputparameter.tripRunningAuthVoucherDRouteInsertList.Select(s => s.V_WAY_SEQ_NO).ToArray();
                    V_WAY_SEQ_KM = inputparameter.tripRunningAuthVoucherDRouteInsertList.Select(s => s.V_WAY_SEQ_KM).ToArray();
                }

                // In these positional calls the value, Oracle type and direction come first. The
                // trailing nulls leave the remaining options unset, and the final argument is the
                // collection type, where null means a plain scalar.
                param.Add(":V_DIVCD", inputparameter.V_DIVCD, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                param.Add(":V_LGNBRN", inputparameter.V_LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                param.Add(":V_LGNUSR", inputparameter.V_LGNUSR, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                param.Add(":V_SEQ_TYPE", inputparameter.V_SEQ_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                // A null route id is converted to DBNull.Value so the procedure receives SQL NULL.
                param.Add(":V_ROUTEID", (object)inputparameter.V_ROUTEID ?? DBNull.Value, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                param.Add(":V_BODY_TYPE", inputparameter.V_BODY_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                param.Add(":V_CITY", V_CITY, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_PINCODE", V_PINCODE, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_LATITUDE", V_LATITUDE, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_LONGITUDE", V_LONGITUDE, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                // Sequence numbers and kilometres are bound as Double arrays, which matches the
                // double[] element type built above.
                param.Add(":V_WAY_SEQ_NO", V_WAY_SEQ_NO, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_WAY_SEQ_KM", V_WAY_SEQ_KM, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":V_TOTKM", inputparameter.V_TOTKM, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                // Both output parameters are declared as Varchar2 with a size of 500.
                param.Add(":O_WAY_ROUTE_ID", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                param.Add(":EMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string query = "CP_DYNAMIC_ROUTE.INS_ROUTE_DTL";

                // The output parameter values are read only after this call has executed the
                // procedure.
                var multi = DbConnection.QueryMultiple(query, param, commandType: CommandType.StoredProcedure);
                string O_WAY_ROUTE_ID = param.Get<string>("@O_WAY_ROUTE_ID");
                string EMSG = param.Get<string>("@EMSG");
                // The procedure's message is copied into Status_Message without being inspected,
                // so callers judge whether it reports an error.
                errorModel.Status_Message = EMSG;

                TripRunningVM.Error = errorModel;
                // The route id is whatever the procedure placed in O_WAY_ROUTE_ID.
                TripRunningVM.O_WAY_ROUTE_ID = O_WAY_ROUTE_ID;

                return TripRunningVM;
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // database errors reach the caller unchanged.
                throw;
            }
        }
    }
}
