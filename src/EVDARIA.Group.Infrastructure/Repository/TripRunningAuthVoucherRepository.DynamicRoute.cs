/*
 * Calls an Oracle stored procedure to work out a dynamic route for a fleet number. Two optional
 * lists in the request are split into parallel column arrays and passed as PL/SQL associative
 * arrays. The procedure returns a ref cursor of sequence rows and four scalar outputs. The method
 * then fills a result object with either an error message or the rows plus the route reference,
 * KMS and STYPE values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDRouteGetSeqVM;
using EVDARIA.Group.Core.DataAccess.ViewModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using ErrorModelcs = EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs;
using EVDARIA.Group.Common.RequestModel;
using static Dapper.SqlMapper;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        #region GetDynamicRoute
        /// <summary>
        /// The returned object carries either Error or the data fields, never both: a procedure
        /// message wins, then an empty cursor, and only otherwise are rows and scalar outputs
        /// copied.
        /// </summary>
        public TripRunningAuthVoucherDRouteGetSeqList TripRunningAuthVoucherGetDRoute(TripRunningAuthVoucherDRouteRequestModel inputparameter)
        {

            var Error = new ErrorModelcs();
            DataTable dt1 = new DataTable();
            var TripRunningAuthVoucherDRouteGetSeqList = new TripRunningAuthVoucherDRouteGetSeqList();
            List<TripRunningAuthVoucherDRouteGetSeqDataList> objTripRunningAuthVoucherDRouteGetSeqDataList = null;
            var Parameters = new OracleDynamicParameters();
            // The three collection-number arrays stay null when their list is missing, while the
            // remaining arrays start empty so the .Length calls used for their size arguments
            // below cannot throw.
            string[] V_CLN_NO = null;
            string[] V_CLN_BRN_CD = null;
            string[] V_CLN_DT = null;
            string[] V_CITY = { };
            string[] V_PINCODE = { };
            string[] V_LATITUDE = { };
            string[] V_LONGITUDE = { };
            double[] V_WAY_SEQ_NO = { };
            double[] V_WAY_SEQ_KM = { };


            // All three arrays are projected from the same list in the same order, so index i in
            // each describes the same item; a list of two items yields three arrays of length 2.
            if (inputparameter.tripRunningAuthVoucherDRouteClnLists != null && inputparameter.tripRunningAuthVoucherDRouteClnLists.Count > 0)
            {
                V_CLN_NO = inputparameter.tripRunningAuthVoucherDRouteClnLists.Select(s => s.D_CLNNO).ToArray();
                V_CLN_BRN_CD = inputparameter.tripRunningAuthVoucherDRouteClnLists.Select(s => s.D_CLNBR).ToArray();
                V_CLN_DT = inputparameter.tripRunningAuthVoucherDRouteClnLists.Select(s => s.D_CLNDT).ToArray();
            }

            // Waypoint columns are split the same way, keeping positions aligned across the six
            // arrays so the procedure can pair city, pincode, coordinates, sequence number and
            // distance by index.
            if (inputparameter.tripRunningAuthVoucherDRouteResends != null && inputparameter.tripRunningAuthVoucherDRouteResends.Count > 0)
            {
                V_CITY = inputparameter.tripRunningAuthVoucherDRouteResends.Select(s => s.V_CITY).ToArray();
                V_PINCODE = inputparameter.tripRunningAuthVoucherDRouteResends.Select(s => s.V_PINCODE).ToArray();
                V_LATITUDE = inputparameter.tripRunningAuthVoucherDRouteResends.Select(s => s.V_LATITUDE).ToArray();
                V_LONGITUDE = inputparameter.tripRunningAuthVoucherDRouteResends.Select(s => s.V_LONGITUDE).ToArray();
                V_WAY_SEQ_NO = inputparameter.tripRunningAuthVoucherDRouteResends.Select(s => s.V_WAY_SEQ_NO).ToArray();
                V_WAY_SEQ_KM = inputparameter.tripRunningAuthVoucherDRouteResends.Select(s => s.V_WAY_SEQ_KM).ToArray();
            }

            try
            {
                // Names, Oracle types and directions here must line up with the procedure's
                // declared arguments, or the call fails at run time.
                Parameters.Add(":P_FLEETNO", inputparameter.P_FLEETNO, dbType: OracleMappingType.Varchar2, ParameterDirection.Input);
                Parameters.Add(":D_CLNNO", V_CLN_NO, dbType: OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Parameters.Add(":D_CLNBR", V_CLN_BRN_CD, dbType: OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Parameters.Add(":D_CLNDT", V_CLN_DT, dbType: OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // Size is set to the element count of each array, for example 2 for two waypoints
                // and 0 when no waypoints were sent.
                Parameters.Add(":V_CITY", V_CITY, dbType: OracleMappingType.Varchar2, ParameterDirection.Input, size: V_CITY.Length, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Parameters.Add(":V_PINCODE", V_PINCODE, dbType: OracleMappingType.Varchar2, ParameterDirection.Input, size: V_PINCODE.Length, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Parameters.Add(":V_LATITUDE", V_LATITUDE, dbType: OracleMappingType.Varchar2, ParameterDirection.Input, size: V_LATITUDE.Length, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Parameters.Add(":V_LONGITUDE", V_LONGITUDE, dbType: OracleMappingType.Varchar2, ParameterDirection.Input, size: V_LONGITUDE.Length, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Parameters.Add(":V_WAY_SEQ_NO", V_WAY_SEQ_NO, dbType: OracleMappingType.Double, ParameterDirection.Input, size: V_WAY_SEQ_NO.Length, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Parameters.Add(":V_WAY_SEQ_KM", V_WAY_SEQ_KM, dbType: OracleMappingType.Double, ParameterDirection.Input, size: V_WAY_SEQ_KM.Length, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // This output ref cursor is what QueryMultiple exposes as the first result set
                // read further down.
                Parameters.Add(":DSTN_DTL", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // The scalar outputs reserve 500 characters each for the values the procedure
                // writes back.
                Parameters.Add(":EMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                Parameters.Add(":ROUTE_REFID", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                Parameters.Add(":KMS", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                Parameters.Add(":STYPE", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var pName = "CP_DYNAMIC_ROUTE.FETCH_ORG_DSTN";
                var queryResult1 = DbConnection.QueryMultiple(pName, Parameters, commandType: CommandType.StoredProcedure);
                // The scalar outputs are read straight after the call and before the cursor rows
                // are read.
                var EMSG = Parameters.Get<string>("@EMSG");
                var ROUTE_REFID = Parameters.Get<string>("@ROUTE_REFID");
                var KMS = Parameters.Get<string>("@KMS");
                var STYPE = Parameters.Get<string>("@STYPE");

                // Any non-null message is treated as failure: the cursor is never read and the
                // route reference, KMS and STYPE outputs are dropped.
                if (EMSG != null)
                {
                    Error.Status_Message = EMSG;
                    TripRunningAuthVoucherDRouteGetSeqList.Error = Error;
                }
                else
                {
                    // Cursor columns are mapped onto the row type's properties by name, and ToList
                    // reads every row at once.
                    objTripRunningAuthVoucherDRouteGetSeqDataList = queryResult1.Read<TripRunningAuthVoucherDRouteGetSeqDataList>().ToList();
                    // A successful call that returns no rows is still reported to the caller as an
                    // error.
                    if (objTripRunningAuthVoucherDRouteGetSeqDataList.Count == 0)
                    {
                        Error.Status_Message = "No Data Found";
                        TripRunningAuthVoucherDRouteGetSeqList.Error = Error;
                    }
                    else
                    {
                        // The scalar outputs are copied only here, alongside a non-empty row list.
                        TripRunningAuthVoucherDRouteGetSeqList.tripRunningAuthVoucherDRouteGetSeqs = objTripRunningAuthVoucherDRouteGetSeqDataList;
                        TripRunningAuthVoucherDRouteGetSeqList.ROUTE_REFID = ROUTE_REFID;
                        TripRunningAuthVoucherDRouteGetSeqList.KMS = KMS;
                        TripRunningAuthVoucherDRouteGetSeqList.STYPE = STYPE;
                    }
                }
                return TripRunningAuthVoucherDRouteGetSeqList;

            }

            catch (Exception)
            {
                // The exception is rethrown unchanged with its stack trace, so Oracle and mapping
                // errors reach the caller rather than being turned into an Error value.
                throw;
            }


        }


        #endregion
    }}
