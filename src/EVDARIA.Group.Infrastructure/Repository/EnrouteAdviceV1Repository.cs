/*
 * Wraps the five stored procedures of the Oracle package CP_ENROUTE_ADVICE through Dapper: four
 * lookups that return rows and one save. Each method builds an OracleDynamicParameters set from
 * its request model, runs its procedure on the inherited DbConnection, then reads the VARCHAR2
 * output MSG. In the lookups a non-null MSG takes precedence and gives status 202 with no rows.
 * Otherwise the P_DATA ref cursor is mapped to a list, giving 201 when empty and 200 with the list
 * when not. The methods keep no state of their own beyond that connection, and the code requires
 * no order of calls between them.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Common.RequestModel.EnrouteAdviceV1RequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Repository for the enroute advice data; every public method returns a result object whose
    /// Error member carries a status code and message, so callers branch on codes rather than on
    /// exceptions for business outcomes.
    /// </summary>
    public class EnrouteAdviceV1Repository:BaseRepository<EnrouteAdviceV1DataVM>, IEnrouteAdviceV1Repository
    {
        /// <summary>
        /// Looks up rows through CP_ENROUTE_ADVICE.CMBTCS_NO, keyed by the three TCS fields of the
        /// request.
        /// </summary>
        public EnrouteAdviceV1DataVM.EnroutAdviceFleetDataList GetEAFleetData(EnroutAdviceFleet enroutAdviceFleet)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                EnrouteAdviceV1DataVM.EnroutAdviceFleetDataList enroutAdviceFleetDataList = new EnrouteAdviceV1DataVM.EnroutAdviceFleetDataList();
                // Stays null unless the procedure returns no message, so the result's list is only
                // ever set on the success path.
                List<EnrouteAdviceV1DataVM.EnroutAdviceFleetData> Get = null;
                OracleDynamicParameters param = new OracleDynamicParameters();
                // All three inputs go as VARCHAR2, including V_TCSDT, so any date must arrive
                // already formatted as text the procedure accepts.
                param.Add(":V_TCSNO", enroutAdviceFleet.V_TCSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_TCSDT", enroutAdviceFleet.V_TCSDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_TCSBRN", enroutAdviceFleet.V_TCSBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor output is what QueryMultiple exposes as the first result set read
                // below; the parameter names must match the procedure's arguments.
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // Size 500 bounds the message the procedure can hand back; output VARCHAR2
                // parameters need an explicit size.
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var Data = DbConnection.QueryMultiple("CP_ENROUTE_ADVICE.CMBTCS_NO", param, commandType: CommandType.StoredProcedure);

                // Read after the call, because output values exist only once the procedure has
                // run.
                var msg = param.Get<string>("@MSG");
                // Any non-null MSG is treated as a procedure-reported problem: status 202, and the
                // cursor is never read, so the data list stays unassigned.
                if (msg != null)
                {
                    Error.Status_Message = msg;
                    Error.Status_Code = "202";
                    enroutAdviceFleetDataList.Error = Error;
                }
                else
                {
                    // Maps each cursor row to EnroutAdviceFleetData by column name; columns
                    // without a matching property are ignored by Dapper.
                    Get = Data.Read<EnrouteAdviceV1DataVM.EnroutAdviceFleetData>().ToList();
                    // An empty cursor is not an error here: status 201 with the list left
                    // unassigned, so a caller checking only for a null list cannot tell 201 from
                    // 202.
                    if (Get.Count == 0)
                    {
                        Error.Status_Message = "No Data Found !";
                        Error.Status_Code = "201";
                    }
                    else
                    {
                        Error.Status_Message = "SUCCESS";
                        Error.Status_Code = "200";
                        enroutAdviceFleetDataList.enroutAdviceFleetDatas = Get;
                    }
                    // Error is attached in both the 200 and 201 cases; the 202 case attached it
                    // inside its own branch.
                    enroutAdviceFleetDataList.Error = Error;
                }
                return enroutAdviceFleetDataList;
            }
            catch (Exception ex)
            {
                // Rethrows unchanged, keeping the stack trace, so database and mapping exceptions
                // reach the caller rather than becoming status codes.
                throw;
            }
        }

        /// <summary>
        /// Same pattern as GetEAFleetData against CP_ENROUTE_ADVICE.LOAD_DATA, filtered only by the
        /// login branch.
        /// </summary>
        public EnrouteAdviceV1DataVM.EnroutAdviceLoadDataList GetEALoadData(EnroutAdviceLoad enroutAdviceLoad)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                EnrouteAdviceV1DataVM.EnroutAdviceLoadDataList enroutAdviceLoadDataList = new EnrouteAdviceV1DataVM.EnroutAdviceLoadDataList();
                List<EnrouteAdviceV1DataVM.EnroutAdviceLoadData> Get = null;
                OracleDynamicParameters param = new OracleDynamicParameters();
                // LGNBRN is the single input; P_DATA and MSG are the procedure's outputs.
                param.Add(":LGNBRN", enroutAdviceLoad.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var Data = DbConnection.QueryMultiple("CP_ENROUTE_ADVICE.LOAD_DATA", param, commandType: CommandType.StoredProcedure);

                var msg = param.Get<string>("@MSG");
                if (msg != null)
                {
                    Error.Status_Message = msg;
                    Error.Status_Code = "202";
                    enroutAdviceLoadDataList.Error = Error;
                }
                else
                {
                    // With no message, rows from the ref cursor become EnroutAdviceLoadData items;
                    // 0 rows gives 201, 1 or more gives 200 with the list.
                    Get = Data.Read<EnrouteAdviceV1DataVM.EnroutAdviceLoadData>().ToList();
                    if (Get.Count == 0)
                    {
                        Error.Status_Message = "No Data Found !";
                        Error.Status_Code = "201";
                    }
                    else
                    {
                        Error.Status_Message = "SUCCESS";
                        Error.Status_Code = "200";
                        enroutAdviceLoadDataList.enroutAdviceLoadDatas = Get;
                    }
                    enroutAdviceLoadDataList.Error = Error;
                }
                return enroutAdviceLoadDataList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern against CP_ENROUTE_ADVICE.VEH_DATA, filtered by login branch and vehicle
        /// number.
        /// </summary>
        public EnrouteAdviceV1DataVM.EnroutAdviceVehcilesDataList GetEAVehicles(EnroutAdviceVehciles enroutAdviceVehciles)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                EnrouteAdviceV1DataVM.EnroutAdviceVehcilesDataList enroutAdviceVehcilesDataList = new EnrouteAdviceV1DataVM.EnroutAdviceVehcilesDataList();
                List<EnrouteAdviceV1DataVM.EnroutAdviceVehcilesData> Get = null;
                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":LGNBRN", enroutAdviceVehciles.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                // V_VEHNO is passed through as given; a null value is sent to the procedure as a
                // null input.
                param.Add(":V_VEHNO", enroutAdviceVehciles.V_VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var Data = DbConnection.QueryMultiple("CP_ENROUTE_ADVICE.VEH_DATA", param, commandType: CommandType.StoredProcedure);

                var msg = param.Get<string>("@MSG");
                if (msg != null)
                {
                    Error.Status_Message = msg;
                    Error.Status_Code = "202";
                    enroutAdviceVehcilesDataList.Error = Error;
                }
                else
                {
                    // Rows map to EnroutAdviceVehcilesData; the 201/200 split below depends only
                    // on the row count.
                    Get = Data.Read<EnrouteAdviceV1DataVM.EnroutAdviceVehcilesData>().ToList();
                    if (Get.Count == 0)
                    {
                        Error.Status_Message = "No Data Found !";
                        Error.Status_Code = "201";
                    }
                    else
                    {
                        Error.Status_Message = "SUCCESS";
                        Error.Status_Code = "200";
                        enroutAdviceVehcilesDataList.enroutAdviceVehcilesDatas = Get;
                    }
                    enroutAdviceVehcilesDataList.Error = Error;
                }
                return enroutAdviceVehcilesDataList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern against CP_ENROUTE_ADVICE.GET_ADVICE, taking a type, an account field and
        /// the login branch.
        /// </summary>
        public EnrouteAdviceV1DataVM.EnroutAdviceDataList GetEnrouteAdviceData(EnroutAdviceFetch enroutAdviceFetch)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                EnrouteAdviceV1DataVM.EnroutAdviceDataList enroutAdviceDataList = new EnrouteAdviceV1DataVM.EnroutAdviceDataList();
                List<EnrouteAdviceV1DataVM.EnroutAdviceData> Get = null;
                OracleDynamicParameters param = new OracleDynamicParameters();
                // Input order follows the procedure's argument list; names, not positions, bind
                // them because each is added by name.
                param.Add(":R_TYP", enroutAdviceFetch.R_TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_ACNTR", enroutAdviceFetch.V_ACNTR, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":LGNBRN", enroutAdviceFetch.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                param.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var Data = DbConnection.QueryMultiple("CP_ENROUTE_ADVICE.GET_ADVICE", param, commandType: CommandType.StoredProcedure);

                var msg = param.Get<string>("@MSG");
                if (msg != null)
                {
                    Error.Status_Message = msg;
                    Error.Status_Code = "202";
                    enroutAdviceDataList.Error = Error;
                }
                else
                {
                    // Only reached when MSG is null; rows become EnroutAdviceData items.
                    Get = Data.Read<EnrouteAdviceV1DataVM.EnroutAdviceData>().ToList();
                    if (Get.Count == 0)
                    {
                        Error.Status_Message = "No Data Found !";
                        Error.Status_Code = "201";
                    }
                    else
                    {
                        Error.Status_Message = "SUCCESS";
                        Error.Status_Code = "200";
                        enroutAdviceDataList.enroutAdviceDatas = Get;
                    }
                    enroutAdviceDataList.Error = Error;
                }
                return enroutAdviceDataList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Sends one advice record to CP_ENROUTE_ADVICE.BTN_SAVE and returns only a status object,
        /// with no row data.
        /// </summary>
        public ErrorModelcs SaveEnrouteAdvice(EnroutAdviceSave enroutAdviceSave)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":V_CMBBRN", enroutAdviceSave.V_CMBBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_BRN", enroutAdviceSave.V_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                // V_ACYR is bound as Int32 and V_CASH as Double; every other input is VARCHAR2, so
                // dates such as V_TCSDT and V_ADVDT travel as text.
                param.Add(":V_ACYR", enroutAdviceSave.V_ACYR, OracleMappingType.Int32, ParameterDirection.Input);
                param.Add(":V_FLTNO", enroutAdviceSave.V_FLTNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":R_TYP", enroutAdviceSave.R_TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_TCSNO", enroutAdviceSave.V_TCSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_TCSDT", enroutAdviceSave.V_TCSDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_TCSBRN", enroutAdviceSave.V_TCSBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_ADVDT", enroutAdviceSave.V_ADVDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CASH", enroutAdviceSave.V_CASH, OracleMappingType.Double, ParameterDirection.Input);
                param.Add(":V_RMKS", enroutAdviceSave.V_RMKS, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_REGN", enroutAdviceSave.V_REGN, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CNTR", enroutAdviceSave.V_CNTR, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_ACCD", enroutAdviceSave.V_ACCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":V_CMBTCS", enroutAdviceSave.V_CMBTCS, OracleMappingType.Varchar2, ParameterDirection.Input);
                // LGNUSR and LGNBRN pass the logged-in user and branch through to the procedure
                // alongside the advice fields.
                param.Add(":LGNUSR", enroutAdviceSave.LGNUSR, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":LGNBRN", enroutAdviceSave.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                // No ref cursor is declared here; MSG is the only output the save produces.
                param.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // QueryMultiple executes the procedure; the save's outcome is taken only from MSG
                // afterwards.
                var Data = DbConnection.QueryMultiple("CP_ENROUTE_ADVICE.BTN_SAVE", param, commandType: CommandType.StoredProcedure);

                var msg = param.Get<string>("@MSG");
                // Both branches set status 200, so a caller can tell a procedure message from
                // plain success only by Status_Message: the procedure's own text versus "SUCCESS".
                if (msg != null)
                {
                    Error.Status_Message = msg;
                    Error.Status_Code = "200";
                }
                else
                {
                    Error.Status_Message = "SUCCESS";
                    Error.Status_Code = "200";
                }
                return Error;
            }
            catch (Exception ex)
            {
                // Rethrows unchanged, so a failing save surfaces as an exception, not as a status
                // code.
                throw;
            }
        }
    }
}
