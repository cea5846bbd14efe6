/*
 * Calls procedures of the Oracle package CP_ABNORMALITY_APP through Dapper to read and save
 * vehicle idling abnormality approval data. The five read methods share one pattern: bind the
 * request fields as Varchar2 inputs, add a P_DATA ref cursor and a 500-character MSG output, run
 * the procedure, then either return MSG as the error status or map the cursor rows into the
 * response list. An empty row set is reported as "No Data Found" rather than returned as an empty
 * list. The save method spreads a list of row objects into parallel PL/SQL associative arrays, one
 * per column, and returns only the procedure's message. All six methods use the connection from
 * the base repository and rethrow any exception unchanged.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityApprovalGpsDataVM;
using EVDARIA.Group.Core;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityRegionDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityApprovalData1VM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Each method builds its own parameter set and response object and holds no state between
    /// calls. Only the inherited DbConnection is shared, so concurrent use depends on how the base
    /// repository manages that connection.
    /// </summary>
    public class VehicleIdlingAbnormalityApprovalRepository : BaseRepository<ErrorModelcs>, IVehicleIdlingAbnormalityApprovalRepository
    {
        /// <summary>
        /// Fetches GPS rows for one vehicle registration between two dates through
        /// CP_ABNORMALITY_APP.GPS_DATA. The result carries either the row list or an Error, never
        /// both: a procedure message wins over any rows, and zero rows gives "No Data Found".
        /// </summary>
        public VehicleIdlingAbnormalityApprovalGpsDataList VehicleIdlingAbnormalityApprovalGpsDataList(VehicleIdlingAbnormalityApprovalGpsDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                VehicleIdlingAbnormalityApprovalGpsDataList response = new VehicleIdlingAbnormalityApprovalGpsDataList();
                List<VehicleIdlingAbnormalityApprovalGpsData> Data = null;
                var inputParams = new OracleDynamicParameters();
                // The dates go to the procedure as Varchar2 text, not as DATE values, so the
                // caller's string format must be one the procedure accepts.
                inputParams.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":V_REGIS", inputParameter.RegistrationNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor output is what QueryMultiple exposes as the result set that is
                // read below. Without it there would be no rows to map.
                inputParams.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // A size is needed because Varchar2 output parameters must have a buffer length. A
                // message longer than 500 characters does not fit.
                inputParams.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var storedProcedure = "CP_ABNORMALITY_APP.GPS_DATA";

                // QueryMultiple is used instead of Query so the output parameters can be inspected
                // before deciding whether to read the grid at all.
                var queryResult = DbConnection.QueryMultiple(storedProcedure, inputParams, commandType: CommandType.StoredProcedure);

                // Read only after the procedure has run. A non-null value means the procedure
                // reported a problem, and it becomes the caller-facing status.
                var message = inputParams.Get<string>("@MSG");
                // Rows are never read when a message is present, so a caller must check Error
                // before using the list. The list stays null in that case.
                if (message != null)
                {
                    error.Status_Message = message;
                    response.Error = error;

                    return response;

                }
                // Passing true buffers the whole cursor into memory, so the ToList copy holds
                // every row after the reader is done.
                Data = queryResult.Read<VehicleIdlingAbnormalityApprovalGpsData>(true).ToList();
                // An empty result is turned into an error status. For example, a registration with
                // no GPS points in the date range returns Error.Status_Message "No Data Found" and
                // a null list.
                if (Data.Count == 0)
                {
                    error.Status_Message = "No Data Found";
                    response.Error = error;
                }
                else
                {
                    // The list is assigned only when it has at least one row, so a non-null list
                    // is never empty.
                    response.vehicleIdlingAbnormalityApprovalGpsDatas = Data;

                }
                
                return response;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the stack trace kept. Nothing is logged or wrapped
                // here, so callers see the provider's original exception.
                throw;
            }
        }
        /// <summary>
        /// Fetches rows for one region code through REGN_DATA. It follows the same
        /// message-then-rows rule as the GPS method and takes only one input.
        /// </summary>
        public VehicleIdlingAbnormalityRegionDataList VehicleIdlingAbnormalityApprovalRegionDataList(VehicleIdlingAbnormalityRegionDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                VehicleIdlingAbnormalityRegionDataList response = new VehicleIdlingAbnormalityRegionDataList();
                List<VehicleIdlingAbnormalityRegionData> Data = null;
                var inputParams = new OracleDynamicParameters();
                // The region code is the only filter, and its meaning (including what a null code
                // does) is decided inside the procedure.
                inputParams.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                inputParams.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var storedProcedure = "CP_ABNORMALITY_APP.REGN_DATA";

                var queryResult = DbConnection.QueryMultiple(storedProcedure, inputParams, commandType: System.Data.CommandType.StoredProcedure);



                var message = inputParams.Get<string>("@MSG");
                // The early return skips reading the cursor. The Error object returned holds only
                // the procedure's text.
                if (message != null)
                {
                    error.Status_Message = message;
                    response.Error = error;

                    return response;

                }

                // The column names in the cursor must match the properties of
                // VehicleIdlingAbnormalityRegionData for Dapper to fill them. Columns that do not
                // match are left at default values.
                Data = queryResult.Read<VehicleIdlingAbnormalityRegionData>(true).ToList();
                if (Data.Count == 0)
                {
                    error.Status_Message = "No Data Found";
                    response.Error = error;
                }
                else
                {
                    response.vehicleIdlingAbnormalityRegionDatas = Data;

                }
               
                return response;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches rows for one branch code through BRN_DATA, with the same error and empty-result
        /// handling as the region method.
        /// </summary>
        public VehicleIdlingAbnormalityBranchDataList VehicleIdlingAbnormalityApprovalBranchDataList(VehicleIdlingAbnormalityBranchDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                VehicleIdlingAbnormalityBranchDataList response = new VehicleIdlingAbnormalityBranchDataList();
                List<VehicleIdlingAbnormalityBranchData> Data = null;
                var inputParams = new OracleDynamicParameters();
                // Branch code is bound under V_BRN, the same name the save and GET_DATA1 calls use
                // for the branch filter.
                inputParams.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                inputParams.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var storedProcedure = "CP_ABNORMALITY_APP.BRN_DATA";

                var queryResult = DbConnection.QueryMultiple(storedProcedure, inputParams, commandType: System.Data.CommandType.StoredProcedure);



                var message = inputParams.Get<string>("@MSG");
                if (message != null)
                {
                    error.Status_Message = message;
                    response.Error = error;

                    return response;

                }

                // An empty cursor is reported as "No Data Found" below, not as an empty list.
                Data = queryResult.Read<VehicleIdlingAbnormalityBranchData>(true).ToList();
                if (Data.Count == 0)
                {
                    error.Status_Message = "No Data Found";
                    response.Error = error;
                }
                else
                {
                    response.vehicleIdlingAbnormalityBranchDatas = Data;

                }
                
                return response;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches rows for one fleet number through GET_DATA. The fleet number is read from the
        /// request's FleetNo property, while the GET_DATA1 call reads FltNo from its own request
        /// type.
        /// </summary>
        public VehicleIdlingAbnormalityDataList VehicleIdlingAbnormalityApprovalDataList(VehicleIdlingAbnormalityRequestDataVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                VehicleIdlingAbnormalityDataList response = new VehicleIdlingAbnormalityDataList();
                List<VehicleIdlingAbnormalityData> Data = null;
                var inputParams = new OracleDynamicParameters();
                // This is the only input, so every row returned depends on the procedure's
                // filtering by fleet number alone.
                inputParams.Add(":V_FLTNO", inputParameter.FleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                inputParams.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var storedProcedure = "CP_ABNORMALITY_APP.GET_DATA";

                var queryResult = DbConnection.QueryMultiple(storedProcedure, inputParams, commandType: System.Data.CommandType.StoredProcedure);

                var message = inputParams.Get<string>("@MSG");
                if (message != null)
                {
                    error.Status_Message = message;
                    response.Error = error;

                    return response;

                }
                // Rows map to VehicleIdlingAbnormalityData. If the cursor shape changes, this type
                // must change with it, because unmatched columns are silently left at default
                // values.
                Data = queryResult.Read<VehicleIdlingAbnormalityData>(true).ToList();
                if (Data.Count == 0)
                {
                    error.Status_Message = "No Data Found";
                    response.Error = error;
                }
                else
                {
                    response.vehicleIdlingAbnormalityDatas = Data;

                }
                
                return response;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches detail rows through GET_DATA1, narrowed by fleet, region, branch and document
        /// number together. The rows map into VehicleIdlingAbnormalityData1 and are returned under
        /// the same message-first and no-rows rules as the other reads.
        /// </summary>
        public VehicleIdlingAbnormalityDataList1 VehicleIdlingAbnormalityDataList1(VehicleIdlingAbnormalityApprovalData1RequestVM inputParameter)
        {
            try
            {

                ErrorModelcs error = new ErrorModelcs();
                VehicleIdlingAbnormalityDataList1 response = new VehicleIdlingAbnormalityDataList1();
                List<VehicleIdlingAbnormalityData1> Data = null;
                var inputParams = new OracleDynamicParameters();
                // The four inputs are bound by name. Dapper.Oracle binds by name by default, so
                // their order here does not matter to the procedure's signature.
                inputParams.Add(":V_FLTNO", inputParameter.FltNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The document number narrows the result to one document's rows, as the procedure
                // defines it.
                inputParams.Add(":V_DOCNO", inputParameter.DocNo, OracleMappingType.Varchar2, ParameterDirection.Input);

                inputParams.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                inputParams.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var storedProcedure = "CP_ABNORMALITY_APP.GET_DATA1";

                var queryResult = DbConnection.QueryMultiple(storedProcedure, inputParams, commandType: System.Data.CommandType.StoredProcedure);

                var message = inputParams.Get<string>("@MSG");
                if (message != null)
                {
                    error.Status_Message = message;
                    response.Error = error;

                    return response;

                }
                // Buffered read, as in the other methods. Zero rows become the "No Data Found"
                // status.
                Data = queryResult.Read<VehicleIdlingAbnormalityData1>(true).ToList();
                if (Data.Count == 0)
                {
                    error.Status_Message = "No Data Found";
                    response.Error = error;
                }
                else
                {
                    response.vehicleIdlingAbnormalityData1s = Data;

                }
                
                return response;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Submits approval decisions for many rows in one call to BTN_SUBMIT. Scalar context
        /// (region, branch, fleet, login user and branch) goes as plain Varchar2 values, and each
        /// per-row field goes as its own associative array. The return value is just an
        /// ErrorModelcs whose Status_Message is the procedure's MSG, or left unset when MSG is
        /// null.
        /// </summary>
        public ErrorModelcs VehicleIdlingAbnormalityApprovalSaveData(VehicleIdlingAbnormalityApprovalSaveDataVM inputParameter)
        {
            try
            {

                // These arrays stay null when the request list is null or empty. They are still
                // bound below, so what an empty submit does is up to the procedure.
                string[] FrmDate = null;
                string[] Frmhh = null;
                string[] Frmmi = null;
                string[] Todt = null;
                string[] Tohh = null;
                string[] Tomi = null;
                string[] Docno = null;
                string[] Appflg = null;
                string[] Resion = null;
                string[] Remarks = null;
                string[] FrmLoc = null;
                string[] DocType = null;
                string[] SrNo = null;
                string[] DocBrn = null;
                string[] VouDate = null;
                string[] ResionRemarks = null;
                // Both checks are needed. Without the null check, the Count access would throw on
                // a missing list.
                if (inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas != null && inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Count > 0)
                {
                    // Every array comes from the same list in the same order, so index i in every
                    // array describes row i. For example, with two rows, FrmDate[1], Frmhh[1],
                    // Docno[1] and Appflg[1] all come from the second row. The arrays must stay
                    // parallel for the procedure to pair values correctly.
                    FrmDate = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.FrmDate).ToArray();
                    Frmhh = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.Frmhh).ToArray();
                    Frmmi = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.Frmmi).ToArray();
                    Todt = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.Todt).ToArray();
                    Tohh = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.Tohh).ToArray();
                    Tomi = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.Tomi).ToArray();
                    Docno = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.Docno).ToArray();
                    Appflg = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.Appflg).ToArray();
                    Resion = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.Resion).ToArray();
                    Remarks = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.Remarks).ToArray();
                    FrmLoc = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.FrmLoc).ToArray();
                    DocType = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.DocType).ToArray();
                    SrNo = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.SrNo).ToArray();
                    DocBrn = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.DocBrn).ToArray();
                    VouDate = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.VouDate).ToArray();
                    ResionRemarks = inputParameter.vehicleIdlingAbnormalityApprovalSaveDatas.Select(s => s.ResionRemarks).ToArray();
                }
                // Created only after the arrays are built. If the procedure returns no message,
                // this default object is what the caller gets.
                ErrorModelcs error = new ErrorModelcs();

                var inputParams = new OracleDynamicParameters();
                // These five scalars apply to the whole batch, not to each row.
                inputParams.Add(":V_REGN", inputParameter.Region, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":V_BRN", inputParameter.Branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":V_FLTNO", inputParameter.Fltno, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":LGNUSR", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                inputParams.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                // PLSQLAssociativeArray makes the provider send the whole string array as one
                // PL/SQL index-by table. It matches row for row with the other array parameters,
                // so none of them may be dropped or reordered on its own.
                inputParams.Add(":V_FRMDT", FrmDate, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_FRMHH", Frmhh, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_FRMMI", Frmmi, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_TODT", Todt, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_TOHH", Tohh, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_TOMI", Tomi, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_DOCNO", Docno, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_APPFLG", Appflg, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_RSN", Resion, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_RMKS", Remarks, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_FRMLOC", FrmLoc, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_DOCTYP", DocType, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_SRNO", SrNo, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_DOCBRN", DocBrn, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_VOUDT", VouDate, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                inputParams.Add(":V_RSNRMKS", ResionRemarks, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // MSG is the only output of the submit. There is no ref cursor, so no rows come
                // back.
                inputParams.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var storedProcedure = "CP_ABNORMALITY_APP.BTN_SUBMIT";

                // The call runs the procedure. Any database error surfaces as an exception and
                // reaches the rethrow below.
                var queryResult = DbConnection.QueryMultiple(storedProcedure, inputParams, commandType: System.Data.CommandType.StoredProcedure);

                
                    // A non-null MSG is copied onto the error model. A null MSG leaves
                    // Status_Message as ErrorModelcs sets it by default.
                    var message = inputParams.Get<string>("@MSG");
                    if (message != null)
                    {
                    error.Status_Message = message;
                    }
               
                

                // Callers decide success or failure only from Status_Message. The procedure's
                // message text may describe either a success or a failure.
                return error;
            }
            catch (Exception ex)
            {
                // Rethrows unchanged, so a failed submit reaches the caller as an exception rather
                // than as a Status_Message.
                throw;
            }
        }
    }
}
