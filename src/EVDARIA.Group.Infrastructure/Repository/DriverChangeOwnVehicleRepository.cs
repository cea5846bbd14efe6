/*
 * Reads and writes driver-change data through Oracle stored procedures in the CP_DRIVER_CHANGE
 * package, using Dapper with Dapper.Oracle parameters on the inherited DbConnection. Three lookups
 * bind their inputs, open one or two ref cursors and read a VARCHAR2 MSG output. If MSG is
 * non-null, they return its text in an Error model and read no cursor rows. Otherwise they map the
 * cursor rows into the list objects they return. The save method runs a procedure without cursors,
 * and its only result is the MSG text wrapped in an ErrorModelcs.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.DbContext;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverChangeOwnVehicleAcntrDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverChangeOwnVehicleFltBranchVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverChangeOwnVehicleFltNoVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Uses the inherited DbConnection for every call; the methods hold no state of their own
    /// between calls.
    /// </summary>
    public class DriverChangeOwnVehicleRepository : BaseRepository<ErrorModelcs>, IDriverChangeOwnVehicleRepository
    {
        /// <summary>
        /// Looks up rows for a region and code pair; the result carries either the row list or an
        /// Error, never both.
        /// </summary>
        public DriverChangeOwnVehicleAcntrDataList DriverChangeOwnVehicleAcntrData(DriverChangeOwnVehicleAcntrDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();

                DriverChangeOwnVehicleAcntrDataList driverChangeOwnVehicleAcntrDataLists = new DriverChangeOwnVehicleAcntrDataList();

                //Declare out parameters
                var driverChangeOwnVehicleAcntrDatas = default(System.Collections.Generic.List<DriverChangeOwnVehicleAcntrData>);

                // Parameter order and names must match the procedure signature, because the call
                // is made by procedure name with CommandType.StoredProcedure.
                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();
                dynamicParameters.Add(":V_REGN", inputParameter.RegionCode,OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor is an output parameter, so the rows come back through
                // QueryMultiple's grid reader rather than as a plain result set.
                dynamicParameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // Size 500 is needed for a VARCHAR2 output; without a size the provider cannot
                // allocate a buffer for the returned message.
                dynamicParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string sql = "CP_DRIVER_CHANGE.ACNTR_DATA";

                var gridReader = DbConnection.QueryMultiple(sql, dynamicParameters, commandType: CommandType.StoredProcedure);
                // A non-null message is treated as a failure reported by the procedure, and the
                // cursor is then left unread.
                var messageList = dynamicParameters.Get<string>("@MSG");
                if (messageList != null)
                {
                    errorModelcs.Status_Message = messageList;
                    driverChangeOwnVehicleAcntrDataLists.Error = errorModelcs;
                }
                else
                {
                    // Read with buffered true loads every row into memory before ToList, so the
                    // list stays valid once the reader moves on.
                    driverChangeOwnVehicleAcntrDatas = gridReader.Read<DriverChangeOwnVehicleAcntrData>(true).ToList();
                    // An empty cursor is turned into an Error with "No Data Found", so callers see
                    // an error instead of an empty list.
                    if (driverChangeOwnVehicleAcntrDatas.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        driverChangeOwnVehicleAcntrDataLists.Error = errorModelcs;
                    }
                    else
                    {
                        driverChangeOwnVehicleAcntrDataLists.driverChangeOwnVehicleAcntrDatas = driverChangeOwnVehicleAcntrDatas;
                    }
                }

                return driverChangeOwnVehicleAcntrDataLists;

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Returns two lists for one branch, branches and drivers, from two cursors opened by one
        /// procedure call.
        /// </summary>
        public DriverChangeOwnVehicleFltBranchList DriverChangeOwnVehicleFltBranchList(DriverChangeOwnVehicleFltBranchRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();

                DriverChangeOwnVehicleFltBranchList driverChangeOwnVehicleFltBranchLists = new DriverChangeOwnVehicleFltBranchList();

                //Declare out parameters
                var driverChangeOwnVehicleFltBranches = default(System.Collections.Generic.List<DriverChangeOwnVehicleFltBranch>);
                var driverChangeOwnVehicleFltDrivers = default(System.Collections.Generic.List<DriverChangeOwnVehicleFltDriver>);

                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();
                dynamicParameters.Add(":V_FLTBRN", inputParameter.FltBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // This second cursor is read after P_DATA; the grid reader hands out result sets
                // in parameter order.
                dynamicParameters.Add(":R_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                dynamicParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string sql = "CP_DRIVER_CHANGE.FLT_BRN";

                var gridReader = DbConnection.QueryMultiple(sql, dynamicParameters, commandType: CommandType.StoredProcedure);
                var messageList = dynamicParameters.Get<string>("@MSG");
                if (messageList != null)
                {
                    errorModelcs.Status_Message = messageList;
                    driverChangeOwnVehicleFltBranchLists.Error = errorModelcs;
                }
                else
                {
                    // The two Read calls must stay in this order, because each call consumes the
                    // next cursor. Swapping them would map driver rows onto the branch type.
                    driverChangeOwnVehicleFltBranches = gridReader.Read<DriverChangeOwnVehicleFltBranch>(true).ToList();
                    driverChangeOwnVehicleFltDrivers = gridReader.Read<DriverChangeOwnVehicleFltDriver>(true).ToList();
                    // Unlike the other lookups, empty lists are returned as they are, with no "No
                    // Data Found" error.
                    driverChangeOwnVehicleFltBranchLists.driverChangeOwnVehicleFltBranches = driverChangeOwnVehicleFltBranches;
                    driverChangeOwnVehicleFltBranchLists.driverChangeOwnVehicleFltDrivers = driverChangeOwnVehicleFltDrivers;
                }

                return driverChangeOwnVehicleFltBranchLists;

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Looks up rows by one number value and follows the same message-then-rows pattern as the
        /// region lookup, including the "No Data Found" case.
        /// </summary>
        public DriverChangeOwnVehicleFltNoList DriverChangeOwnVehicleFltNoList(DriverChangeOwnVehicleFltNoRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();

                DriverChangeOwnVehicleFltNoList driverChangeOwnVehicleFltNoLists = new DriverChangeOwnVehicleFltNoList();

                //Declare out parameters
                var driverChangeOwnVehicleFltNos = default(System.Collections.Generic.List<DriverChangeOwnVehicleFltNo>);

                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();
                dynamicParameters.Add(":V_FLTNO", inputParameter.FltNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                dynamicParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string sql = "CP_DRIVER_CHANGE.FLT_NO";

                var gridReader = DbConnection.QueryMultiple(sql, dynamicParameters, commandType: CommandType.StoredProcedure);
                var messageList = dynamicParameters.Get<string>("@MSG");
                if (messageList != null)
                {
                    errorModelcs.Status_Message = messageList;
                    driverChangeOwnVehicleFltNoLists.Error = errorModelcs;
                }
                else
                {
                    // A non-empty list is stored; an empty one leaves the list property unset and
                    // sets Error instead.
                    driverChangeOwnVehicleFltNos = gridReader.Read<DriverChangeOwnVehicleFltNo>(true).ToList();
                    if (driverChangeOwnVehicleFltNos.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        driverChangeOwnVehicleFltNoLists.Error = errorModelcs;
                    }
                    else
                    {
                        driverChangeOwnVehicleFltNoLists.driverChangeOwnVehicleFltNos = driverChangeOwnVehicleFltNos;
                    }
                }

                return driverChangeOwnVehicleFltNoLists;

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Submits a driver change. Any exception from the database propagates to the caller, and a
        /// message from the procedure is returned in Status_Message.
        /// </summary>
        public ErrorModelcs DriverChangeOwnVehicleSaveData(DriverChangeOwnVehicleSaveRequestVM inputParameter)
        {
            try
            {
                // A Drv2 of "0" stands for no second driver and is sent as a database null. For
                // example, "0" becomes null while "123" is passed on as "123".
                string drv2;
                //Get drv2 value
                if (inputParameter.Drv2 == "0")
                {
                    drv2 = null;
                }
                else
                {
                    drv2 = inputParameter.Drv2;
                }
                
                ErrorModelcs errorModelcs = new ErrorModelcs();

                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();
                // The code fields are bound as Double, so the request values must be numeric for
                // the provider to convert them.
                dynamicParameters.Add(":V_DRVCD1", inputParameter.Drvcd1, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":V_DRVCD2", inputParameter.Drvcd2, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":V_DOCTYP", inputParameter.Doctyp, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":V_DOCNO", inputParameter.Docno, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The document date is passed as a VARCHAR2, so its format is whatever the
                // procedure expects to parse.
                dynamicParameters.Add(":V_DOCDT", inputParameter.Docdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":V_REGN", inputParameter.Region, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":V_ACNTR", inputParameter.Acntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":V_FLTNO", inputParameter.Fltno, OracleMappingType.Double, ParameterDirection.Input);
                dynamicParameters.Add(":V_FLTBRN", inputParameter.FltBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":V_CLEANER", inputParameter.Cleaner, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":V_DRV1", inputParameter.Drv1, OracleMappingType.Double, ParameterDirection.Input);
                // Unlike Drv1, the second driver is bound as VARCHAR2, which lets the null from
                // the "0" case pass through.
                dynamicParameters.Add(":V_DRV2", drv2, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":LGNUSR", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string sql = "CP_DRIVER_CHANGE.BTN_SUBMIT";

                // Execute is enough here because the procedure returns no cursor; only the MSG
                // output is read back.
                DbConnection.Execute(sql, dynamicParameters, commandType: CommandType.StoredProcedure);
                var messageList = dynamicParameters.Get<string>("@MSG");
                // When MSG is null, the returned model keeps its default Status_Message, which
                // callers can read as success.
                if (messageList != null)
                {
                    errorModelcs.Status_Message = messageList;
                }

                // The same object is returned in both cases, so callers must check Status_Message
                // to tell success from a procedure-reported failure.
                return errorModelcs;

            }
            catch (Exception)
            {
                throw;
            }

        }


    }
}
