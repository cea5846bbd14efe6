/*
 * Wraps four stored procedures of one Oracle package: three read procedures that return rows
 * through a ref cursor, and a save procedure that takes column-wise arrays. Each method builds its
 * own OracleDynamicParameters, runs the procedure with Dapper's QueryMultiple on the DbConnection
 * the class does not declare itself, and then reads the MSG output parameter. The read methods
 * turn a non-null MSG into status "202", an empty cursor into status "200" with "No Data Found !",
 * and otherwise attach the rows. The save method turns the returned message into "200" or "202".
 * The methods share no state, so they can be called in any order.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.PickupSuppEventRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Each public method here does one round trip to the database and returns a status-carrying
    /// result object; none of them opens, closes or caches anything beyond the call.
    /// </summary>
    public class PickupSuppEventRepository : BaseRepository<PickupSuppEventDataVM>, IPickupSuppEventRepository
    {
        /// <summary>
        /// Fetches event rows for one pickup, identified by the pickup number, pickup date and
        /// V_PCKBRN, and returns them in a list wrapper that also carries an optional status.
        /// </summary>
        public PickupSuppEventDataVM.PickupSuppEventsDataList GetPickupSuppEventData(PickupSuppEventRequestVM.PickupSuppEventData pickupSuppEventData)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                PickupSuppEventDataVM.PickupSuppEventsDataList pickupSuppEventsDataList = new PickupSuppEventDataVM.PickupSuppEventsDataList();
                List<PickupSuppEventDataVM.PickupSuppEventsData> pickupSuppEventsDatas = null;

                OracleDynamicParameters p = new OracleDynamicParameters();
                // The pickup number is bound as a 32-bit integer here, while the save method sends
                // V_PCKNO values as doubles.
                p.Add(":V_PCKNO", pickupSuppEventData.V_PCKNO, dbType: OracleMappingType.Int32, direction: System.Data.ParameterDirection.Input);
                p.Add(":V_PCKDT", pickupSuppEventData.V_PCKDT, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input);
                p.Add(":V_PCKBRN", pickupSuppEventData.V_PCKBRN, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input);
                // The ref cursor output is what the grid reader returned by QueryMultiple exposes
                // as its first result set.
                p.Add(":P_DATA", null, OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                // The message output buffer is sized for 500 characters.
                p.Add(":MSG", null, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Output, size: 500);
                var queryResult = DbConnection.QueryMultiple("CP_PCKUP_SUPP_EVENT.PCKUP_EVENT", p, commandType: System.Data.CommandType.StoredProcedure);
                // Output parameter values are only filled in after the procedure has executed, so
                // this read must come after the QueryMultiple call.
                var errmsg = p.Get<string>("@MSG");
                // Any non-null message counts as a failure, whatever its text, and in that case
                // the cursor is never read and the row list stays unset.
                if (errmsg != null)
                {
                    errorModelcs.Status_Message = errmsg;
                    errorModelcs.Status_Code = "202";

                    pickupSuppEventsDataList.Error = errorModelcs;
                }
                else
                {
                    // ToList reads the whole cursor into memory at once.
                    pickupSuppEventsDatas = queryResult.Read<PickupSuppEventDataVM.PickupSuppEventsData>().ToList();

                    // An empty cursor is reported with status "200" rather than "202", so callers
                    // must check the row list as well as the status code to tell "nothing found"
                    // from "rows returned".
                    if (pickupSuppEventsDatas.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "200";

                        pickupSuppEventsDataList.Error = errorModelcs;
                    }
                    else
                    {
                        pickupSuppEventsDataList.pickupSuppEventsDatas = pickupSuppEventsDatas;
                    }
                }
                // There are three outcomes: Error with "202" and the procedure's message, Error
                // with "200" and "No Data Found !", or the row list filled and Error left
                // unassigned.
                return pickupSuppEventsDataList;
            }
            catch (Exception)
            {

                // The bare throw rethrows with the original stack trace, so database and mapping
                // errors reach the caller unchanged and no status object is returned.
                throw;
            }
        }

        /// <summary>
        /// Runs the package's data query filtered by R_TYP, a from/to date pair, V_BRN and V_GCC,
        /// and shapes the result exactly as GetPickupSuppEventData does.
        /// </summary>
        public PickupSuppEventDataVM.PickupSuppEventGetDataList GetPickupSuppEventGetData(PickupSuppEventRequestVM.PickupSuppEventGetData pickupSuppEventGetData)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                PickupSuppEventDataVM.PickupSuppEventGetDataList pickupSuppEventGetDataList = new PickupSuppEventDataVM.PickupSuppEventGetDataList();
                List<PickupSuppEventDataVM.PickupSuppEventShowData> pickupSuppEventShowDatas = null;

                OracleDynamicParameters p = new OracleDynamicParameters();
                p.Add(":R_TYP", pickupSuppEventGetData.R_TYP, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input);
                // Both dates are sent as text, not converted or validated here, so their format is
                // whatever the procedure parses.
                p.Add(":V_FRMDT", pickupSuppEventGetData.V_FRMDT, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input);
                p.Add(":V_TODT", pickupSuppEventGetData.V_TODT, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input);
                p.Add(":V_BRN", pickupSuppEventGetData.V_BRN, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input);
                p.Add(":V_GCC", pickupSuppEventGetData.V_GCC, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input);
                p.Add(":P_DATA", null, OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                p.Add(":MSG", null, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Output, size: 500);
                var queryResult = DbConnection.QueryMultiple("CP_PCKUP_SUPP_EVENT.GET_DATA", p, commandType: System.Data.CommandType.StoredProcedure);
                var errmsg = p.Get<string>("@MSG");
                // Same rule as the other reads: a non-null message means status "202", and the
                // cursor is ignored.
                if (errmsg != null)
                {
                    errorModelcs.Status_Message = errmsg;
                    errorModelcs.Status_Code = "202";

                    pickupSuppEventGetDataList.Error = errorModelcs;
                }
                else
                {
                    pickupSuppEventShowDatas = queryResult.Read<PickupSuppEventDataVM.PickupSuppEventShowData>().ToList();

                    // Zero rows gives status "200" with "No Data Found !"; a filled list leaves
                    // Error unassigned.
                    if (pickupSuppEventShowDatas.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "200";

                        pickupSuppEventGetDataList.Error = errorModelcs;
                    }
                    else
                    {
                        pickupSuppEventGetDataList.pickupSuppEventShowDatas = pickupSuppEventShowDatas;
                    }
                }
                return pickupSuppEventGetDataList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Loads rows keyed by a single V_CCD value, following the same message, empty and filled
        /// handling as the other two reads.
        /// </summary>
        public PickupSuppEventDataVM.PickupSuppEventLoadDataList GetPickupSuppEventLoadData(PickupSuppEventRequestVM.PickupSuppEventLoad pickupSuppEventLoad)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                PickupSuppEventDataVM.PickupSuppEventLoadDataList pickupSuppEventLoadDataList = new PickupSuppEventDataVM.PickupSuppEventLoadDataList();
                List<PickupSuppEventDataVM.PickupSuppEventLoadData> pickupSuppEventLoadDatas = null;

                OracleDynamicParameters p = new OracleDynamicParameters();
                p.Add(":V_CCD", pickupSuppEventLoad.V_CCD, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input);
                p.Add(":P_DATA", null, OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                p.Add(":MSG", null, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Output, size: 500);
                var queryResult = DbConnection.QueryMultiple("CP_PCKUP_SUPP_EVENT.LOAD_DATA", p, commandType: System.Data.CommandType.StoredProcedure);
                var errmsg = p.Get<string>("@MSG");
                // A non-null message short-circuits to "202" before any rows are read.
                if (errmsg != null)
                {
                    errorModelcs.Status_Message = errmsg;
                    errorModelcs.Status_Code = "202";

                    pickupSuppEventLoadDataList.Error = errorModelcs;
                }
                else
                {
                    pickupSuppEventLoadDatas = queryResult.Read<PickupSuppEventDataVM.PickupSuppEventLoadData>().ToList();

                    if (pickupSuppEventLoadDatas.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "200";

                        pickupSuppEventLoadDataList.Error = errorModelcs;
                    }
                    else
                    {
                        pickupSuppEventLoadDataList.pickupSuppEventLoadDatas = pickupSuppEventLoadDatas;
                    }
                }
                return pickupSuppEventLoadDataList;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Sends every row of the save list to the save procedure in one call, passing each field
        /// as its own PL/SQL associative array, and returns only a status object.
        /// </summary>
        public ErrorModelcs GetPickupSuppEventSave(PickupSuppEventRequestVM.PickupSuppEventSaveList pickupSuppEventSaveList)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters p = new OracleDynamicParameters();
                string[] suppI = null;
                string[] suppO = null;
                string[] planningI = null;
                string[] planningO = null;
                string[] BillRno = null;
                double[] CCD = null;
                double[] PPlistNo = null;
                string[] PickupDate = null;
                string[] SupplierCode = null;
                string[] Remarks = null;

                // If the list is null or empty, every array stays null and is still bound below,
                // so the procedure receives null collections and decides for itself what that
                // means.
                if (pickupSuppEventSaveList.pickupSuppEventSaveDatas != null && pickupSuppEventSaveList.pickupSuppEventSaveDatas.Count > 0)
                {
                    // Each Select projects one field from every row in list order, so the ten
                    // arrays run in parallel. For example, two rows give ten arrays of length 2,
                    // where index 1 in each array belongs to the second row.
                    suppI = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_SUPP_I).ToArray();
                    suppO = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_SUPP_O).ToArray();
                    planningI = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_PLAN_I).ToArray();
                    planningO = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_PLAN_O).ToArray();
                    BillRno = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_BRN).ToArray();
                    // V_CCD and V_PCKNO are taken as doubles and bound with
                    // OracleMappingType.Double below, so the element types here must stay in step
                    // with those bindings.
                    CCD = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_CCD).ToArray();
                    PPlistNo = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_PCKNO).ToArray();
                    PickupDate = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_PCKDT).ToArray();
                    SupplierCode = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_SUPCD).ToArray();
                    Remarks = pickupSuppEventSaveList.pickupSuppEventSaveDatas.Select(s => s.V_REGIS).ToArray();
                }
                // The login user is the only scalar input and applies to every row in the batch.
                p.Add(":LGNUSR", pickupSuppEventSaveList.LGNUSR, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input);
                p.Add(":V_SUPP_I", suppI, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":V_SUPP_O", suppO, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":V_PLAN_I", planningI, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":V_PLAN_O", planningO, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":V_BRN", BillRno, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":V_CCD", CCD, dbType: OracleMappingType.Double, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":V_PCKNO", PPlistNo, dbType: OracleMappingType.Double, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":V_PCKDT", PickupDate, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":V_SUPCD", SupplierCode, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":V_REGIS", Remarks, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                // This procedure has no ref cursor output; the message is the only result it
                // returns.
                p.Add(":MSG", null, dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Output, size: 500);
                // The grid reader returned here is never read, since the outcome is taken entirely
                // from MSG.
                var queryResult = DbConnection.QueryMultiple("CP_PCKUP_SUPP_EVENT.SAVE_BTN", p, commandType: System.Data.CommandType.StoredProcedure);
                var errOutput = p.Get<string>("@MSG");
                // Success is decided by a substring match on the exact text "Record Saved
                // Successfully !", so any other wording, casing or spacing yields "202". A null
                // message makes Contains throw, and the catch below rethrows it.
                if (!errOutput.Contains("Record Saved Successfully !"))
                {
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    errorModelcs.Status_Code = "200";
                }
                // The procedure's message is returned as the status message in both branches, so
                // callers see the database text whether the save succeeded or not.
                errorModelcs.Status_Message = errOutput.ToString();
                return errorModelcs;
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
