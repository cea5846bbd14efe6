/*
 * Runs one Oracle stored procedure, CP_TCV_OPEN, through Dapper for six lookups and one save. Each
 * method fills the same fourteen input parameters plus two outputs: a ref cursor TCV_CUR and the
 * text P_ERROR. It sends request values only where its step needs them and null everywhere else.
 * The request's inFlg is sent on every call, so the result depends on that flag together with the
 * inputs that are filled. The six readers check P_ERROR first, then read the cursor into a typed
 * list or report "No Data Found". SaveData returns only the P_ERROR text as its status.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.ViewModels;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// All calls go through the DbConnection inherited from BaseRepository. No state is kept
    /// between calls, so the methods can be called in any order, and each one builds its own
    /// parameter set.
    /// </summary>
    public class TcvOpenRepository : BaseRepository<VehnoVM>, ITcvOpenRepository
    {
        /// <summary>
        /// Fills the year, branch, activity, flag, grade, rate, user, destination and MACADD inputs
        /// but sends VEHNO as null. It returns a VehnoList that carries either the cursor rows in
        /// getVehnos or an Error, never both.
        /// </summary>
        public VehnoVM.VehnoList GetVehNo(GetTcvOpenRequestModel getTcvOpenRequestModel)
        {
            try
            {
                // One error object serves both failure branches. It is attached to the result only
                // when P_ERROR is set or the cursor is empty.
                ErrorModelcs errorModelcs = new ErrorModelcs();
                VehnoVM.VehnoList VehnoList = new VehnoVM.VehnoList();
                List<VehnoVM.Vehno> vht_no = null;
                // All fourteen inputs are added even when their value is null, so every method in
                // this class calls the procedure with the same argument list.
                var param = new OracleDynamicParameters();
                //PARAMETER MAPPING 
                param.Add(":ACYEARCD", getTcvOpenRequestModel.acYrCd, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":login_brn", getTcvOpenRequestModel.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":brnact", getTcvOpenRequestModel.brnActvt, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                // VEHNO, TCSDT, ROUTECD, VIA1 and VIA2 are passed as null for this lookup, while
                // GRADE, RATE, USER, TO_LOCATION and MACADD carry request values.
                param.Add(":VEHNO", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":IN_FLG", getTcvOpenRequestModel.inFlg, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCSDT", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ROUTECD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA1", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA2", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":GRADE", getTcvOpenRequestModel.grade, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // RATE is mapped as Int32, like ACYEARCD and brnact. Every other input is
                // Varchar2.
                param.Add(":RATE", getTcvOpenRequestModel.rate, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":USER", getTcvOpenRequestModel.user, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TO_LOCATION", getTcvOpenRequestModel.toLoc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":MACADD", getTcvOpenRequestModel.macAdd, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The ref cursor output is what QueryMultiple exposes as the result set that
                // Read<T> consumes further down.
                param.Add(":TCV_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // P_ERROR is declared with a 500-character buffer, so any message the procedure
                // writes must fit that size.
                param.Add(":P_ERROR", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, size: 500);

                var sql = @"CP_TCV_OPEN";
                // QueryMultiple runs the procedure at once and returns a grid reader. This lets
                // P_ERROR be read on the next line before any rows are pulled from the cursor.
                var result = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);
                // The error output is checked before the cursor is read. Any non-null text,
                // whatever its content, counts as failure here.
                var Flag = param.Get<string>("@P_ERROR");
                // When P_ERROR is set, the cursor is left unread and the returned list stays as
                // the VehnoList constructor leaves it.
                if (Flag != null)
                {
                    errorModelcs.Status_Message = Flag;
                    VehnoList.Error = errorModelcs;
                }
                else
                {
                    // Dapper maps the cursor's columns to Vehno properties by name, and ToList
                    // pulls every row into memory.
                    vht_no = result.Read<VehnoVM.Vehno>().ToList();

                    // An empty cursor with no P_ERROR is still reported as an error. For example,
                    // zero rows gives Error.Status_Message "No Data Found" and getVehnos stays
                    // unset, while three rows gives a three-item getVehnos and no Error.
                    if (vht_no.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        VehnoList.Error = errorModelcs;
                    }
                    else
                    {
                        VehnoList.getVehnos = vht_no;
                    }
                }
                // Callers must check Error before using getVehnos, because only one of the two is
                // filled on each path.
                return VehnoList;
            }
            catch (Exception)
            {
                // The catch rethrows unchanged. Database and mapping exceptions reach the caller
                // with their original stack trace, and no Error object is built for them.
                throw;
            }

        }


        /// <summary>
        /// Sends only the year, branch, activity, vehNo and inFlg values, with the other nine
        /// inputs null. It reads the cursor as Vehdtl rows into getVeh_dtl.
        /// </summary>
        public GetVhnDtlVM.VehDTL_list GetVehDtl(GetTcvOpenRequestModel getTcvOpenRequestModel)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                GetVhnDtlVM.VehDTL_list VehDTLList = new GetVhnDtlVM.VehDTL_list();
                List<GetVhnDtlVM.Vehdtl> vht_dtl = null;
                var param = new OracleDynamicParameters();
                //PARAMETER MAPPING 
                param.Add(":ACYEARCD", getTcvOpenRequestModel.acYrCd, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":login_brn", getTcvOpenRequestModel.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":brnact", getTcvOpenRequestModel.brnActvt, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                // Unlike GetVehNo, the vehicle number is passed through here, so the procedure
                // receives the vehicle chosen by the caller.
                param.Add(":VEHNO", getTcvOpenRequestModel.vehNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":IN_FLG", getTcvOpenRequestModel.inFlg, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCSDT", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ROUTECD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA1", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA2", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // GRADE through MACADD are all null in this call, even when the request carries
                // values for them.
                param.Add(":GRADE", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":RATE", null, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":USER", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TO_LOCATION", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":MACADD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCV_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":P_ERROR", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, size: 500);

                var sql = @"CP_TCV_OPEN";
                var result = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);
                // The same check is applied as in GetVehNo: any non-null P_ERROR becomes the error
                // message and the cursor is skipped.
                var Flag = param.Get<string>("@P_ERROR");
                if (Flag != null)
                {
                    errorModelcs.Status_Message = Flag;
                    VehDTLList.Error = errorModelcs;
                }
                else
                {
                    // Columns are matched by name to Vehdtl properties, so the procedure's column
                    // names must line up with that view model for values to be filled.
                    vht_dtl = result.Read<GetVhnDtlVM.Vehdtl>().ToList();

                    // Zero rows without a procedure error produces the same "No Data Found"
                    // message as the other lookups.
                    if (vht_dtl.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        VehDTLList.Error = errorModelcs;
                    }
                    else
                    {
                        VehDTLList.getVeh_dtl = vht_dtl;
                    }
                }
                return VehDTLList;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Sends exactly the same inputs as GetVehDtl: year, branch, activity, vehNo and inFlg.
        /// Only the caller's inFlg and the Routes row type used to read the cursor set this call
        /// apart.
        /// </summary>
        public GetRouteVM.RouteList GetRoute(GetTcvOpenRequestModel getTcvOpenRequestModel)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                GetRouteVM.RouteList RouteList = new GetRouteVM.RouteList();
                List<GetRouteVM.Routes> route = null;
                var param = new OracleDynamicParameters();
                //PARAMETER MAPPING 
                param.Add(":ACYEARCD", getTcvOpenRequestModel.acYrCd, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":login_brn", getTcvOpenRequestModel.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":brnact", getTcvOpenRequestModel.brnActvt, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":VEHNO", getTcvOpenRequestModel.vehNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":IN_FLG", getTcvOpenRequestModel.inFlg, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCSDT", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ROUTECD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA1", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA2", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":GRADE", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":RATE", null, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":USER", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TO_LOCATION", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":MACADD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCV_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":P_ERROR", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, size: 500);

                var sql = @"CP_TCV_OPEN";
                var result = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);
                var Flag = param.Get<string>("@P_ERROR");
                if (Flag != null)
                {
                    errorModelcs.Status_Message = Flag;
                    RouteList.Error = errorModelcs;
                }
                else
                {
                    // The cursor rows are mapped to Routes and stored in getRoutes when at least
                    // one row comes back.
                    route = result.Read<GetRouteVM.Routes>().ToList();

                    if (route.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        RouteList.Error = errorModelcs;
                    }
                    else
                    {
                        RouteList.getRoutes = route;
                    }
                }
                return RouteList;
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Uses the same parameter set as GetRoute and GetVehDtl, and reads the cursor as
        /// OtherRoutes rows into getOthRoutes. What it returns depends on the inFlg the caller
        /// sends.
        /// </summary>
        public GetOthRouteVM.OtherRouteList GetOthRoute(GetTcvOpenRequestModel getTcvOpenRequestModel)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                GetOthRouteVM.OtherRouteList OthRouteList = new GetOthRouteVM.OtherRouteList();
                List<GetOthRouteVM.OtherRoutes> othrt = null;
                var param = new OracleDynamicParameters();
                //PARAMETER MAPPING 
                param.Add(":ACYEARCD", getTcvOpenRequestModel.acYrCd, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":login_brn", getTcvOpenRequestModel.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":brnact", getTcvOpenRequestModel.brnActvt, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":VEHNO", getTcvOpenRequestModel.vehNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":IN_FLG", getTcvOpenRequestModel.inFlg, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCSDT", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ROUTECD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA1", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA2", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":GRADE", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":RATE", null, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":USER", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TO_LOCATION", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":MACADD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCV_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":P_ERROR", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, size: 500);

                var sql = @"CP_TCV_OPEN";
                var result = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);
                var Flag = param.Get<string>("@P_ERROR");
                if (Flag != null)
                {
                    errorModelcs.Status_Message = Flag;
                    OthRouteList.Error = errorModelcs;
                }
                else
                {
                    // If the procedure sends columns with no matching OtherRoutes property, Dapper
                    // leaves them unmapped rather than failing.
                    othrt = result.Read<GetOthRouteVM.OtherRoutes>().ToList();

                    if (othrt.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        OthRouteList.Error = errorModelcs;
                    }
                    else
                    {
                        OthRouteList.getOthRoutes = othrt;
                    }
                }
                return OthRouteList;
            }
            catch (Exception)
            {
                throw;
            }

        }



        /// <summary>
        /// Builds on the route lookup by adding the TCS date and route code. The other seven inputs
        /// are sent as null.
        /// </summary>
        public GetLocationVM.LocList GetLoc(GetTcvOpenRequestModel getTcvOpenRequestModel)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                GetLocationVM.LocList LocList = new GetLocationVM.LocList();
                List<GetLocationVM.Location> loc = null;
                var param = new OracleDynamicParameters();
                //PARAMETER MAPPING 
                param.Add(":ACYEARCD", getTcvOpenRequestModel.acYrCd, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":login_brn", getTcvOpenRequestModel.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":brnact", getTcvOpenRequestModel.brnActvt, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":VEHNO", getTcvOpenRequestModel.vehNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":IN_FLG", getTcvOpenRequestModel.inFlg, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The date goes to the procedure as a Varchar2 string, so its text format must be
                // one the procedure accepts.
                param.Add(":TCSDT", getTcvOpenRequestModel.tcsDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The route code from the request fills ROUTECD. It is null in every earlier
                // lookup.
                param.Add(":ROUTECD", getTcvOpenRequestModel.routCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA1", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA2", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":GRADE", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":RATE", null, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":USER", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TO_LOCATION", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":MACADD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCV_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":P_ERROR", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, size: 500);

                var sql = @"CP_TCV_OPEN";
                var result = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);
                var Flag = param.Get<string>("@P_ERROR");
                if (Flag != null)
                {
                    errorModelcs.Status_Message = Flag;
                    LocList.Error = errorModelcs;
                }
                else
                {
                    // Rows are mapped to Location and stored in getLocation. An empty cursor falls
                    // to the "No Data Found" branch.
                    loc = result.Read<GetLocationVM.Location>().ToList();

                    if (loc.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        LocList.Error = errorModelcs;
                    }
                    else
                    {
                        LocList.getLocation = loc;
                    }
                }
                return LocList;
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Sends the date, route, grade, user and destination on top of the base inputs, then reads
        /// the cursor as rate_col rows into getRT.
        /// </summary>
        public GetRateVM.Rate_list GetRate(GetTcvOpenRequestModel getTcvOpenRequestModel)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                GetRateVM.Rate_list RateList = new GetRateVM.Rate_list();
                List<GetRateVM.rate_col> rt = null;
                var param = new OracleDynamicParameters();
                //PARAMETER MAPPING 
                param.Add(":ACYEARCD", getTcvOpenRequestModel.acYrCd, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":login_brn", getTcvOpenRequestModel.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":brnact", getTcvOpenRequestModel.brnActvt, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":VEHNO", getTcvOpenRequestModel.vehNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":IN_FLG", getTcvOpenRequestModel.inFlg, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCSDT", getTcvOpenRequestModel.tcsDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ROUTECD", getTcvOpenRequestModel.routCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA1", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA2", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // GRADE, USER and TO_LOCATION carry request values here.
                param.Add(":GRADE", getTcvOpenRequestModel.grade, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // RATE, VIA1, VIA2 and MACADD stay null in this call. Only SaveData fills all four
                // of them from the request.
                param.Add(":RATE", null, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":USER", getTcvOpenRequestModel.user, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TO_LOCATION", getTcvOpenRequestModel.toLoc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":MACADD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCV_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":P_ERROR", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, size: 500);

                var sql = @"CP_TCV_OPEN";
                var result = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);
                var Flag = param.Get<string>("@P_ERROR");
                if (Flag != null)
                {
                    errorModelcs.Status_Message = Flag;
                    RateList.Error = errorModelcs;
                }
                else
                {
                    // Each cursor row becomes one rate_col. The whole list is assigned to getRT
                    // only when it holds at least one row.
                    rt = result.Read<GetRateVM.rate_col>().ToList();

                    if (rt.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        RateList.Error = errorModelcs;
                    }
                    else
                    {
                        RateList.getRT = rt;
                    }
                }
                return RateList;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Sends every input from the request, including via1, via2, rate and macAdd. It returns
        /// only a status object built from P_ERROR, and the cursor rows are not mapped.
        /// </summary>
        public ErrorModelcs SaveData(GetTcvOpenRequestModel getTcvOpenRequestModel)
        {
            try
            {
                // The status object starts empty and is returned as-is when P_ERROR comes back
                // null.
                ErrorModelcs Sv_status = new ErrorModelcs();
                var param = new OracleDynamicParameters();
                //PARAMETER MAPPING 
                param.Add(":ACYEARCD", getTcvOpenRequestModel.acYrCd, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":login_brn", getTcvOpenRequestModel.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":brnact", getTcvOpenRequestModel.brnActvt, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":VEHNO", getTcvOpenRequestModel.vehNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":IN_FLG", getTcvOpenRequestModel.inFlg, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCSDT", getTcvOpenRequestModel.tcsDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ROUTECD", getTcvOpenRequestModel.routCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // VIA1 and VIA2 are filled only in this method; every lookup sends them as null.
                param.Add(":VIA1", getTcvOpenRequestModel.via1, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VIA2", getTcvOpenRequestModel.via2, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":GRADE", getTcvOpenRequestModel.grade, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // rate is bound as Int32, so the request value must fit that mapping.
                param.Add(":RATE", getTcvOpenRequestModel.rate, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":USER", getTcvOpenRequestModel.user, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TO_LOCATION", getTcvOpenRequestModel.toLoc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":MACADD", getTcvOpenRequestModel.macAdd, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TCV_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // P_ERROR carries both the success marker and failure text for the save, within
                // the same 500-character limit.
                param.Add(":P_ERROR", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, size: 500);

                var sql = @"CP_TCV_OPEN";
                // The procedure runs here. The outcome is taken only from P_ERROR, and the grid
                // reader it returns is not read.
                var result = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);
                // Reads the procedure's message once the call has finished.
                var msg = param.Get<string>("@P_ERROR");
                if (msg != null)
                {
                    // The text "SUCCESS" and any other non-null message both end up copied into
                    // Status_Message. Callers tell success apart by comparing against "SUCCESS".
                    if (msg == "SUCCESS")
                    {
                        Sv_status.Status_Message = "SUCCESS";
                    }
                    else
                    {
                        // Any other text is passed back unchanged as the failure message.
                        Sv_status.Status_Message = msg;
                    }

                }
                // A null P_ERROR leaves Status_Message at its ErrorModelcs default, so callers
                // cannot read that case as "SUCCESS".
                return Sv_status;
            }
            catch (Exception)
            {
                // Exceptions from the save are rethrown unchanged, so a failed call never returns
                // a status object.
                throw;
            }
        }
    }
}
