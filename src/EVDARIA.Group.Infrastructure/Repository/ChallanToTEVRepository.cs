/*
 * Fetches lookup lists and grid rows for attaching challans to a TEV, and submits the chosen
 * challans, by calling procedures in the Oracle package CP_TCS_ADD_CHALLAN through Dapper on the
 * inherited DbConnection. Each read method binds its request fields as Varchar2 inputs, adds one
 * or more ref cursor outputs and a MSG output, runs QueryMultiple as a stored procedure, and
 * checks MSG before reading any cursor. A non-null MSG goes into an ErrorModelcs on the returned
 * list; otherwise the cursors are mapped into typed lists. The save method turns its request rows
 * into parallel arrays bound as PL/SQL associative arrays and returns only the MSG outcome.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVFleetDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVChallanDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVGridDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ChallanToTEVshowDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Holds no state of its own between calls; each public method builds fresh parameters, makes
    /// one procedure call and returns a new result object, so the methods can be called in any
    /// order.
    /// </summary>
    public class ChallanToTEVRepository : BaseRepository<ErrorModelcs>, IChallanToTEVRepository
    {
        /// <summary>
        /// Sends RegionCode and AcntrCode to ACNTR_DATA and returns the rows in the same
        /// ChallanToTEVBranchDataList type that the branch lookups use. On return either Error is
        /// set or challanToTEVBranchDatas is filled, never both.
        /// </summary>
        public ChallanToTEVBranchDataList ChallanToTEVAnctrDataList(ChallanToTEVBranchDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                ChallanToTEVBranchDataList dataList = new ChallanToTEVBranchDataList();
                List<ChallanToTEVBranchData> data = null;

                // The names, Oracle types and directions added here have to line up with the
                // ACNTR_DATA signature; a mismatch surfaces as an Oracle exception from
                // QueryMultiple, which the catch below rethrows.
                OracleDynamicParameters dynamicparameter = new OracleDynamicParameters();
                dynamicparameter.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                // A ref cursor output carries no value going in; Dapper surfaces each ref cursor
                // as a result set of the returned reader, in the order the cursors were added.
                dynamicparameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output, null, null, null, null);
                // The message output is bound with a size of 500, so the procedure's status text
                // must fit in 500 characters.
                dynamicparameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500, null, null, null);
                var sp = "CP_TCS_ADD_CHALLAN.ACNTR_DATA";
                var result = DbConnection.QueryMultiple(sp, dynamicparameter, null, null, CommandType.StoredProcedure);
                // Any non-null MSG counts as a failure, even a blank string, and in that case the
                // cursor is never read.
                var Error = dynamicparameter.Get<string>("@MSG");
                if (Error != null)
                {
                    err.Status_Message = Error;
                    dataList.Error = err;
                }
                else
                {
                    // buffered: true loads every row into memory first, so the reader is fully
                    // consumed before ToList returns.
                    data = result.Read<ChallanToTEVBranchData>(buffered: true).ToList();
                    // An empty cursor is reported as the error text "No Data Found" rather than an
                    // empty list, so callers must check Error before using
                    // challanToTEVBranchDatas, which is left unassigned here.
                    if (data.Count == 0)
                    {
                        err.Status_Message = "No Data Found";
                        dataList.Error = err;
                    }
                    else
                    {
                        dataList.challanToTEVBranchDatas = data;
                    }
                }

                return dataList;
            }
            catch (Exception)
            {

                // The bare throw rethrows with the original stack trace; nothing is logged or
                // translated, so Oracle and mapping exceptions reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Looks up rows through BRN_DATA using only AcntrCode, with no region; the MSG,
        /// empty-result and exception handling match ChallanToTEVAnctrDataList.
        /// </summary>
        public ChallanToTEVBranchDataList ChallanToTEVBranchDataList(ChallanToTEVBranchDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                ChallanToTEVBranchDataList dataList = new ChallanToTEVBranchDataList();
                List<ChallanToTEVBranchData> data = null;

                OracleDynamicParameters dynamicparameter = new OracleDynamicParameters();
                dynamicparameter.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output, null, null, null, null);
                dynamicparameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500, null, null, null);
                var sp = "CP_TCS_ADD_CHALLAN.BRN_DATA";
                var result = DbConnection.QueryMultiple(sp, dynamicparameter, null, null, CommandType.StoredProcedure);
                // As in the other methods, the procedure's message takes precedence over any rows
                // it may have opened on P_DATA.
                var Error = dynamicparameter.Get<string>("@MSG");
                if (Error != null)
                {
                    err.Status_Message = Error;
                    dataList.Error = err;
                }
                else
                {
                    data = result.Read<ChallanToTEVBranchData>(buffered: true).ToList();
                    if (data.Count == 0)
                    {
                        err.Status_Message = "No Data Found";
                        dataList.Error = err;
                    }
                    else
                    {
                        dataList.challanToTEVBranchDatas = data;
                    }
                }

                return dataList;
            }
            catch (Exception)
            {

                // Rethrows unchanged, as in every other method here.
                throw;
            }
        }

        /// <summary>
        /// Passes two fleet numbers, FleetNoI and FleetNo, to FLEET_DATA and gets back three
        /// cursors. Unlike the other read methods it has no "No Data Found" case: empty cursors are
        /// assigned as empty lists.
        /// </summary>
        public ChallanToTEVFleetDataList ChallanToTEVFleetDataList(ChallanToTEVFleetDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                ChallanToTEVFleetDataList dataList = new ChallanToTEVFleetDataList();
                List<ChallanToTEVFleetDataP> dataP = null;
                List<ChallanToTEVFleetDataR> dataR = null;
                List<ChallanToTEVFleetDataS> dataS = null;

                OracleDynamicParameters dynamicparameter = new OracleDynamicParameters();
                dynamicparameter.Add(":V_FLTNO_I", inputParameter.FleetNoI, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":V_FLTNO", inputParameter.FleetNo, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                // The three cursor outputs are added in the order P_DATA, R_DATA, S_DATA, and that
                // order is what the Read calls below depend on.
                dynamicparameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output, null, null, null, null);
                dynamicparameter.Add(":R_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output, null, null, null, null);
                dynamicparameter.Add(":S_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output, null, null, null, null);
                dynamicparameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500, null, null, null);
                var sp = "CP_TCS_ADD_CHALLAN.FLEET_DATA";
                var result = DbConnection.QueryMultiple(sp, dynamicparameter, null, null, CommandType.StoredProcedure);
                var Error = dynamicparameter.Get<string>("@MSG");
                if (Error != null)
                {
                    err.Status_Message = Error;
                    dataList.Error = err;
                }
                else
                {
                    // The reader is sequential, so these reads must stay in the order P, R, S;
                    // swapping two of them would map one cursor's rows onto another cursor's type,
                    // or fail on the column mapping.
                    dataP = result.Read<ChallanToTEVFleetDataP>(buffered: true).ToList();
                    dataR = result.Read<ChallanToTEVFleetDataR>(buffered: true).ToList();
                    dataS = result.Read<ChallanToTEVFleetDataS>(buffered: true).ToList();
                    // All three lists are assigned even when some are empty, so a caller can only
                    // tell "nothing found" by checking the counts.
                    dataList.challanToTEVFleetDataPs = dataP;
                    dataList.challanToTEVFleetDataRs = dataR;
                    dataList.challanToTEVFleetDataS = dataS;
                }

                return dataList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Sends RoleType, RegionCode, AcntrCode and BranchCode to LOAD_DATA, reusing the branch
        /// request and result types; the MSG and empty-result handling match the other branch
        /// lookups.
        /// </summary>
        public ChallanToTEVBranchDataList ChallanToTEVLoadBranchDataList(ChallanToTEVBranchDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                ChallanToTEVBranchDataList dataList = new ChallanToTEVBranchDataList();
                List<ChallanToTEVBranchData> data = null;

                OracleDynamicParameters dynamicparameter = new OracleDynamicParameters();
                // RoleType is passed through as text with the other filters, without any check
                // here.
                dynamicparameter.Add(":ROLE_TYP", inputParameter.RoleType, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output, null, null, null, null);
                dynamicparameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500, null, null, null);
                var sp = "CP_TCS_ADD_CHALLAN.LOAD_DATA";
                var result = DbConnection.QueryMultiple(sp, dynamicparameter, null, null, CommandType.StoredProcedure);
                var Error = dynamicparameter.Get<string>("@MSG");
                if (Error != null)
                {
                    err.Status_Message = Error;
                    dataList.Error = err;
                }
                else
                {
                    data = result.Read<ChallanToTEVBranchData>(buffered: true).ToList();
                    if (data.Count == 0)
                    {
                        err.Status_Message = "No Data Found";
                        dataList.Error = err;
                    }
                    else
                    {
                        dataList.challanToTEVBranchDatas = data;
                    }
                }

                return dataList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Reads challan rows from CLN_DATA for one challan branch, number and date.
        /// </summary>
        public ChallanToTEVChallanDataList ChallanToTEVChallanDataList(ChallanToTEVChallanDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                ChallanToTEVChallanDataList dataList = new ChallanToTEVChallanDataList();
                List<ChallanToTEVChallanData> data = null;

                OracleDynamicParameters dynamicparameter = new OracleDynamicParameters();
                dynamicparameter.Add(":V_CLNBRN", inputParameter.ChallanBranch, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":V_CLNNO", inputParameter.ChallanNo, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                // ChallanDate is bound as Varchar2, so the date travels as whatever string the
                // caller supplies, and the procedure has to accept that format.
                dynamicparameter.Add(":V_CLNDT", inputParameter.ChallanDate, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output, null, null, null, null);
                dynamicparameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500, null, null, null);
                var sp = "CP_TCS_ADD_CHALLAN.CLN_DATA";
                var result = DbConnection.QueryMultiple(sp, dynamicparameter, null, null, CommandType.StoredProcedure);
                var Error = dynamicparameter.Get<string>("@MSG");
                if (Error != null)
                {
                    err.Status_Message = Error;
                    dataList.Error = err;
                }
                else
                {
                    // Rows map onto ChallanToTEVChallanData by column name, and an empty cursor
                    // again becomes "No Data Found".
                    data = result.Read<ChallanToTEVChallanData>(buffered: true).ToList();
                    if (data.Count == 0)
                    {
                        err.Status_Message = "No Data Found";
                        dataList.Error = err;
                    }
                    else
                    {
                        dataList.challanToTEVChallanDatas = data;
                    }
                }

                return dataList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Reads the grid rows for a fleet number and branch through GRID_DATA; an empty result
        /// becomes the "No Data Found" error instead of an empty grid.
        /// </summary>
        public ChallanToTEVGridDataList ChallanToTEVGridDataList(ChallanToTEVGridDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                ChallanToTEVGridDataList dataList = new ChallanToTEVGridDataList();
                List<ChallanToTEVGridData> data = null;

                OracleDynamicParameters dynamicparameter = new OracleDynamicParameters();
                dynamicparameter.Add(":V_FLTNO", inputParameter.FleetNo, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output, null, null, null, null);
                dynamicparameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500, null, null, null);
                var sp = "CP_TCS_ADD_CHALLAN.GRID_DATA";
                var result = DbConnection.QueryMultiple(sp, dynamicparameter, null, null, CommandType.StoredProcedure);
                var Error = dynamicparameter.Get<string>("@MSG");
                if (Error != null)
                {
                    err.Status_Message = Error;
                    dataList.Error = err;
                }
                else
                {
                    data = result.Read<ChallanToTEVGridData>(buffered: true).ToList();
                    if (data.Count == 0)
                    {
                        err.Status_Message = "No Data Found";
                        dataList.Error = err;
                    }
                    else
                    {
                        dataList.challanToTEVGridDatas = data;
                    }
                }

                return dataList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Takes the same request type and the same two inputs as ChallanToTEVGridDataList but
        /// calls SHOW_DATA and maps rows onto ChallanToTEVshowData.
        /// </summary>
        public ChallanToTEVshowDataList ChallanToTEVshowDataList(ChallanToTEVGridDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                ChallanToTEVshowDataList dataList = new ChallanToTEVshowDataList();
                List<ChallanToTEVshowData> data = null;

                OracleDynamicParameters dynamicparameter = new OracleDynamicParameters();
                dynamicparameter.Add(":V_FLTNO", inputParameter.FleetNo, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output, null, null, null, null);
                dynamicparameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500, null, null, null);
                var sp = "CP_TCS_ADD_CHALLAN.SHOW_DATA";
                var result = DbConnection.QueryMultiple(sp, dynamicparameter, null, null, CommandType.StoredProcedure);
                var Error = dynamicparameter.Get<string>("@MSG");
                if (Error != null)
                {
                    err.Status_Message = Error;
                    dataList.Error = err;
                }
                else
                {
                    // Same check as the grid lookup: rows are read only when MSG is null, and an
                    // empty cursor is reported as "No Data Found".
                    data = result.Read<ChallanToTEVshowData>(buffered: true).ToList();
                    if (data.Count == 0)
                    {
                        err.Status_Message = "No Data Found";
                        dataList.Error = err;
                    }
                    else
                    {
                        dataList.challanToTEVshowDatas = data;
                    }
                }

                return dataList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Submits a TEV number, a submit flag and any number of challan rows to BTN_SUBMIT in a
        /// single call, returning an ErrorModelcs whose Status_Message holds the procedure's
        /// message, if any.
        /// </summary>
        public ErrorModelcs ChallanToTEVsaveData(ChallanToTEVsaveDataRequestVM inputParameter)
        {
            try
            {

                // These arrays stay null when the request list is null or empty, and null is then
                // bound to each associative array parameter, so BTN_SUBMIT receives no challan
                // rows.
                string[] CLN_BRN = null;
                string[] CLN_DATE = null;
                string[] CLN_NO = null;
                string[] SCHEDULE_DATE = null;
                double[] ACTUAL_WT = null;
                if (inputParameter.challanToTEVsaveDatas != null && inputParameter.challanToTEVsaveDatas.Count > 0)
                {
                    // Each projection walks the same list in the same order, so index i of every
                    // array describes the same challan. For example, rows A and B give CLN_BRN =
                    // [A.ClnBrn, B.ClnBrn] and ACTUAL_WT = [A.ActualWt, B.ActualWt], and the
                    // procedure can pair them by position.
                    CLN_BRN = inputParameter.challanToTEVsaveDatas.Select(s => s.ClnBrn).ToArray();
                    CLN_DATE = inputParameter.challanToTEVsaveDatas.Select(s => s.ClnDate).ToArray();
                    CLN_NO = inputParameter.challanToTEVsaveDatas.Select(s => s.ClnNo).ToArray();
                    SCHEDULE_DATE = inputParameter.challanToTEVsaveDatas.Select(s => s.ScheduleDate).ToArray();
                    ACTUAL_WT = inputParameter.challanToTEVsaveDatas.Select(s => s.ActualWt).ToArray();
                }
                ErrorModelcs err = new ErrorModelcs();
                OracleDynamicParameters dynamicparameter = new OracleDynamicParameters();
                // The submit flag and TEV number are plain scalar inputs, sent once for the whole
                // batch.
                dynamicparameter.Add(":V_SBMT", inputParameter.SubmitFlag, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                dynamicparameter.Add(":V_TEVNO", inputParameter.Tevno, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null);
                // PLSQLAssociativeArray binds the whole array as one PL/SQL index-by table
                // parameter, so every challan row goes over in this single call rather than one
                // call per row.
                dynamicparameter.Add(":V_CLNBRN", CLN_BRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                dynamicparameter.Add(":V_CLNDT", CLN_DATE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                dynamicparameter.Add(":V_CLNNO", CLN_NO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                dynamicparameter.Add(":V_SCHDT", SCHEDULE_DATE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // Actual weights are bound as Double, unlike the four text arrays, so this array's
                // element type must stay double to match.
                dynamicparameter.Add(":V_ACTWT", ACTUAL_WT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                dynamicparameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500, null, null, null);
                var sp = "CP_TCS_ADD_CHALLAN.BTN_SUBMIT";
                // BTN_SUBMIT declares no cursor output, so the procedure's outcome reaches this
                // method only through MSG.
                var result = DbConnection.QueryMultiple(sp, dynamicparameter, null, null, CommandType.StoredProcedure);
                var Error = dynamicparameter.Get<string>("@MSG");

                // When MSG is null, err comes back with Status_Message never set, and that is how
                // a caller recognises a successful submit.
                if (Error != null)
                {
                    err.Status_Message = Error;
                }

                // The returned ErrorModelcs is the only result; whatever BTN_SUBMIT wrote is not
                // read back here.
                return err;
            }
            catch (Exception)
            {

                // Exceptions from binding or from the procedure propagate unchanged, so a failed
                // submit surfaces as an exception, not as a message.
                throw;
            }
        }
    }
}
