/*
 * Reads and saves vehicle idling abnormality records through stored procedures in one Oracle
 * package, using Dapper with Dapper.Oracle parameter types. The four read methods follow one
 * pattern. Each binds an optional filter code, a ref cursor output and a message output, then runs
 * the procedure through QueryMultiple. It checks the message before it reads the cursor into a
 * list, and turns a message or an empty list into an ErrorModelcs on the result object. The save
 * method flattens a list of rows into parallel string arrays and passes them as PL/SQL associative
 * arrays, and it returns only the error model. Every method builds its own parameters and result,
 * so calls share only the connection member and can run in any order.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityRegionDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class VehicleIdlingAbnormalityRepository : BaseRepository<ErrorModelcs>, IVehicleIdlingAbnormalityRepository
    {
        /// <summary>
        /// Description   : VehicleIdlingAbnormalityBindList
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public VehicleIdlingAbnormalityBranchBindList VehicleIdlingAbnormalityBindList(VehicleIdlingAbnormalityBranchDataRequestVM inputParameter)
        {
            // The catch rethrows with a bare throw, so a driver or procedure exception reaches the
            // caller with its original stack trace and no result object.
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                VehicleIdlingAbnormalityBranchBindList selectedResult = new VehicleIdlingAbnormalityBranchBindList();
                List<VehicleIdlingAbnormalityBindList> dataList = null;

                OracleDynamicParameters queryParameters = new OracleDynamicParameters();
                // The procedure takes no filter input and returns its rows only through this ref
                // cursor, which QueryMultiple exposes as the first grid to read.
                queryParameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // MSG is the procedure's error channel, and size 500 sets the buffer the driver
                // allocates for the returned text.
                queryParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string queryName = "CP_VEH_ABNORMALITY.BIND_ABN_LIST";
                // QueryMultiple runs the procedure at once, so the output values in
                // queryParameters can be read before any grid is consumed.
                var multi = DbConnection.QueryMultiple(queryName, queryParameters, commandType: CommandType.StoredProcedure);
                // The parameter was added as ":MSG" but is read as "@MSG". Dapper-style parameter
                // bags strip a leading prefix character when they store names, so both names refer
                // to the same output.
                string ErrorMessage = queryParameters.Get<string>("@MSG");
                // A non-null message is treated as failure and the cursor is never read, so any
                // rows the procedure opened are ignored.
                if (ErrorMessage != null)
                {
                    error.Status_Message = ErrorMessage;
                    selectedResult.Error = error;
                }
                else
                {
                    dataList = multi.Read<VehicleIdlingAbnormalityBindList>().ToList();
                    // Example: when MSG is null and the cursor yields 0 rows, Error gets "No Data
                    // Found" and the list property stays unassigned. When it yields 3 rows, the
                    // list holds 3 items and Error is not set.
                    if (dataList.Count == 0)
                    {
                        error.Status_Message = "No Data Found";
                        selectedResult.Error = error;
                    }
                    else
                        selectedResult.vehicleIdlingAbnormalityBindLists = dataList;
                }
                // Exactly one of Error or the list property is assigned before this return, so a
                // caller can tell the outcome by checking Error.
                return selectedResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Description   : VehicleIdlingAbnormalityBranchDataList
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public VehicleIdlingAbnormalityBranchDataList VehicleIdlingAbnormalityBranchDataList(VehicleIdlingAbnormalityBranchDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                VehicleIdlingAbnormalityBranchDataList selectedResult = new VehicleIdlingAbnormalityBranchDataList();
                List<VehicleIdlingAbnormalityBranchData> dataList = null;

                OracleDynamicParameters queryParameters = new OracleDynamicParameters();
                // BranchCode limits the rows to one branch. It is passed to the procedure without
                // a null or format check, so the database decides how an empty or missing value
                // behaves.
                queryParameters.Add(":V_BRN", inputParameter.BranchCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                queryParameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                queryParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string queryName = "CP_VEH_ABNORMALITY.BRN_DATA";
                var multi = DbConnection.QueryMultiple(queryName, queryParameters, commandType: CommandType.StoredProcedure);
                // As in the list method, the message is checked before the cursor so a reported
                // error takes precedence over any rows.
                string ErrorMessage = queryParameters.Get<string>("@MSG");
                if (ErrorMessage != null)
                {
                    error.Status_Message = ErrorMessage;
                    selectedResult.Error = error;
                }
                else
                {
                    // Dapper matches cursor columns to VehicleIdlingAbnormalityBranchData
                    // properties by name. Columns without a matching property are skipped, and
                    // properties without a column keep their defaults.
                    dataList = multi.Read<VehicleIdlingAbnormalityBranchData>().ToList();
                    if (dataList.Count == 0)
                    {
                        error.Status_Message = "No Data Found";
                        selectedResult.Error = error;
                    }
                    else
                        selectedResult.vehicleIdlingAbnormalityBranchDatas = dataList;
                }
                return selectedResult;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Description   : VehicleIdlingAbnormalityDataList
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public VehicleIdlingAbnormalityDataList VehicleIdlingAbnormalityDataList(VehicleIdlingAbnormalityRequestDataVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                VehicleIdlingAbnormalityDataList selectedResult = new VehicleIdlingAbnormalityDataList();
                List<VehicleIdlingAbnormalityData> dataList = null;

                OracleDynamicParameters queryParameters = new OracleDynamicParameters();
                // FleetNo selects the rows for one fleet number. Like the other filters, it is
                // bound without validation.
                queryParameters.Add(":V_FLTNO", inputParameter.FleetNo, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                queryParameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                queryParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string queryName = "CP_VEH_ABNORMALITY.GET_DATA";
                var multi = DbConnection.QueryMultiple(queryName, queryParameters, commandType: CommandType.StoredProcedure);
                string ErrorMessage = queryParameters.Get<string>("@MSG");
                if (ErrorMessage != null)
                {
                    error.Status_Message = ErrorMessage;
                    selectedResult.Error = error;
                }
                else
                {
                    // With a non-null message this line is skipped, so dataList stays null and
                    // only Error is returned.
                    dataList = multi.Read<VehicleIdlingAbnormalityData>().ToList();
                    if (dataList.Count == 0)
                    {
                        error.Status_Message = "No Data Found";
                        selectedResult.Error = error;
                    }
                    else
                        selectedResult.vehicleIdlingAbnormalityDatas = dataList;
                }
                return selectedResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Description   : VehicleIdlingAbnormalityRegionDataList
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public VehicleIdlingAbnormalityRegionDataList VehicleIdlingAbnormalityRegionDataList(VehicleIdlingAbnormalityRegionDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                VehicleIdlingAbnormalityRegionDataList selectedResult = new VehicleIdlingAbnormalityRegionDataList();
                List<VehicleIdlingAbnormalityRegionData> dataList = null;

                OracleDynamicParameters queryParameters = new OracleDynamicParameters();
                // RegionCode limits the rows to one region before the same message-then-cursor
                // handling runs.
                queryParameters.Add(":V_REGN", inputParameter.RegionCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                queryParameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                queryParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string queryName = "CP_VEH_ABNORMALITY.CP_REGN_DATA";
                var multi = DbConnection.QueryMultiple(queryName, queryParameters, commandType: CommandType.StoredProcedure);
                string ErrorMessage = queryParameters.Get<string>("@MSG");
                if (ErrorMessage != null)
                {
                    error.Status_Message = ErrorMessage;
                    selectedResult.Error = error;
                }
                else
                {
                    // Example: when MSG is null and the cursor holds 5 region rows,
                    // vehicleIdlingAbnormalityRegionDatas receives all 5 and Error stays unset.
                    dataList = multi.Read<VehicleIdlingAbnormalityRegionData>().ToList();
                    if (dataList.Count == 0)
                    {
                        error.Status_Message = "No Data Found";
                        selectedResult.Error = error;
                    }
                    else
                        selectedResult.vehicleIdlingAbnormalityRegionDatas = dataList;
                }
                return selectedResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Description   : VehicleIdlingAbnormalitySaveData
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public ErrorModelcs VehicleIdlingAbnormalitySaveData(VehicleIdlingAbnormalitySaveDataRequestVM inputParameter)
        {
            try
            {
                // There are nine parallel arrays, one per row column. They stay null when the
                // request list is null or empty, so the procedure then receives null collections
                // rather than zero-length ones.
                string[] FromDate = null, FromHr = null, FromMm = null, ToDate = null, ToHr = null, ToMm = null, Resion = null, Remarks = null, FromLoc = null;
                if (inputParameter.vehicleIdlingAbnormalitySaveDatas != null && inputParameter.vehicleIdlingAbnormalitySaveDatas.Count > 0)
                {
                    // Every Select walks the same list in the same order, so index i of each array
                    // comes from the i-th row. Example: with two rows, FromDate[1], FromHr[1] and
                    // Remarks[1] all describe the second row.
                    FromDate = inputParameter.vehicleIdlingAbnormalitySaveDatas.Select(s => s.FromDate).ToArray();
                    FromHr = inputParameter.vehicleIdlingAbnormalitySaveDatas.Select(s => s.FromHr).ToArray();
                    FromMm = inputParameter.vehicleIdlingAbnormalitySaveDatas.Select(s => s.FromMm).ToArray();
                    ToDate = inputParameter.vehicleIdlingAbnormalitySaveDatas.Select(s => s.ToDate).ToArray();
                    ToHr = inputParameter.vehicleIdlingAbnormalitySaveDatas.Select(s => s.ToHr).ToArray();
                    ToMm = inputParameter.vehicleIdlingAbnormalitySaveDatas.Select(s => s.ToMm).ToArray();
                    Resion = inputParameter.vehicleIdlingAbnormalitySaveDatas.Select(s => s.Resion).ToArray();
                    Remarks = inputParameter.vehicleIdlingAbnormalitySaveDatas.Select(s => s.Remarks).ToArray();
                    FromLoc = inputParameter.vehicleIdlingAbnormalitySaveDatas.Select(s => s.FromLoc).ToArray();
                }


                ErrorModelcs error = new ErrorModelcs();
                OracleDynamicParameters queryParameters = new OracleDynamicParameters();
                // The scalar values for document, login user, login branch, region, branch and
                // fleet are bound once for the whole batch, while the per-row values follow as
                // arrays.
                queryParameters.Add(":V_DDLDOC", inputParameter.Document, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                queryParameters.Add(":LGNUSR", inputParameter.LoginUser, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                queryParameters.Add(":LGNBRN", inputParameter.LoginBranch, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                queryParameters.Add(":V_REGN", inputParameter.Regn, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                queryParameters.Add(":V_BRN", inputParameter.Brn, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                queryParameters.Add(":V_FLTNO", inputParameter.Fltno, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // PLSQLAssociativeArray binds each array as an index-by table that the procedure
                // can loop over. The rows line up only when all nine arrays have the same length,
                // which holds here because all of them come from one list.
                queryParameters.Add(":V_FRMDT", FromDate, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                queryParameters.Add(":V_FRMHH", FromHr, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                queryParameters.Add(":V_FRMMI", FromMm, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                queryParameters.Add(":V_TODT", ToDate, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                queryParameters.Add(":V_TOHH", ToHr, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                queryParameters.Add(":V_TOMI", ToMm, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                queryParameters.Add(":V_RSN", Resion, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                queryParameters.Add(":V_RMKS", Remarks, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                queryParameters.Add(":V_FRMLOC", FromLoc, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // MSG is the only output this procedure has. No cursor is bound, so the submit
                // returns no rows.
                queryParameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
               
                string queryName = "CP_VEH_ABNORMALITY.BTN_SUBMIT";
                // The using disposes the grid reader once the message has been read. No grid is
                // read, because the procedure binds no cursor output.
                using (var multi = DbConnection.QueryMultiple(queryName, queryParameters, commandType: CommandType.StoredProcedure))
                {
                    string ErrorMessage = queryParameters.Get<string>("@MSG");
                    // When MSG is null, the returned ErrorModelcs is a new object with
                    // Status_Message unset. Success and failure therefore differ only in whether
                    // that message is set.
                    if (ErrorMessage != null)
                    {
                        error.Status_Message = ErrorMessage;
                    }
                    return error;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
