/*
 * Wraps stored procedures in the CP_OBL_ITEM_MAST Oracle package behind a repository, turning each
 * request model into Oracle parameters and each reply into a view model. Five lookup methods share
 * one pattern: bind scalar inputs, a ref cursor output and a 500-character message output, run the
 * procedure on the inherited DbConnection, then either report the message as an error or map the
 * cursor rows into a list. The save method instead spreads a list of rows into parallel PL/SQL
 * associative arrays and returns only the procedure's message. The methods keep no fields of their
 * own, and none depends on another having run first.
 */
#region Using Directives

using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.OBLItemMasterGetBranchCodeVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.OBLItemMasterGetCustomerVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.OBLItemMasterGetDataVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.OBLItemMasterGetPageLoadVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.OBLItemMasterDtWagesVM;

#endregion Using Directives
namespace EVDARIA.Group.Infrastructure.Repository
{
#pragma warning disable CA1001, CS1591
    #region OBLItemMasterGetBranchCodeList
    /// <summary>
    /// Repository typed to OBLItemMasterGetDataVM through its base class. Each lookup returns a
    /// list wrapper that carries either rows or an Error, and the save returns a bare ErrorModelcs.
    /// </summary>
    public class OBLItemMasterRepository : BaseRepository<OBLItemMasterGetDataVM>, IOBLItemMasterRepository
    {
        /// <summary>
        /// Fetches the rows that LOAD_DATA returns for one branch code. The result carries either
        /// Error, when the procedure set MSG, or oBLItemMasterGetBranchCodes, never both. On the
        /// error path this method does not assign the list.
        /// </summary>
        public OBLItemMasterGetBranchCodeList OBLItemMasterGetBranchCodeList(Common.RequestModel.OBLItemMasterGetBranchCodeRequestVM inputParameter)
        {
            try
            {

                OBLItemMasterGetBranchCodeList getBranchCodeList = new OBLItemMasterGetBranchCodeList();
                // Stays null unless the message check passes, so a caller that gets an error gets
                // no row list from this method.
                List<OBLItemMasterGetBranchCode> oBLItemMasterGetBranchCodes = null;
                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameter = new OracleDynamicParameters();
                parameter.Add(name: ":V_BRN", value: inputParameter.BranchCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(name: ":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // Size 500 caps the message text Oracle can hand back. The ref cursor P_DATA above
                // carries the result rows and needs no size.
                parameter.Add(name: ":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                {

                    // Runs the procedure and returns a grid reader over the cursor. Rows are not
                    // pulled until Read is called below, so the message can be checked first.
                    var multi = Dapper.SqlMapper.QueryMultiple(DbConnection, "CP_OBL_ITEM_MAST.LOAD_DATA", parameter, commandType: System.Data.CommandType.StoredProcedure);
                    // Any non-null MSG is treated as failure, whatever its text. A null MSG means
                    // success even when the cursor holds zero rows, and in that case the list is
                    // empty rather than null.
                    string msg = parameter.Get<string>("@MSG");
                    if (msg != null)
                    {
                        errorModelcs.Status_Message = msg;
                        getBranchCodeList.Error = errorModelcs;
                    }
                    else
                    {
                        // ToList reads every cursor row at once into OBLItemMasterGetBranchCode
                        // objects, which Dapper maps by column name.
                        oBLItemMasterGetBranchCodes = multi.Read<OBLItemMasterGetBranchCode>().ToList();
                        getBranchCodeList.oBLItemMasterGetBranchCodes = oBLItemMasterGetBranchCodes;

                    }
                   

                }
                return getBranchCodeList;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so database and mapping exceptions reach
                // the caller unchanged. Only MSG is turned into an Error.
                throw;
            }
        }
        #endregion
        #region OBLItemMasterGetCustomerList
        /// <summary>
        /// Has the same shape as the branch-code lookup, but calls GET_CUST with both the requested
        /// branch and the login branch. On success it fills oBLItemMasterGetCustomers.
        /// </summary>
        public OBLItemMasterGetCustomerList OBLItemMasterGetCustomerList(Common.RequestModel.OBLItemMasterGetCustomerRequestVM inputParameter)
        {
            try
            {

                OBLItemMasterGetCustomerList getCustomerList = new OBLItemMasterGetCustomerList();
                List<OBLItemMasterGetCustomer> oBLItemMasterGetCustomer = null;
                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameter = new OracleDynamicParameters();
                parameter.Add(name: ":V_BRN", value: inputParameter.BranchCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // LoginBranch is bound apart from BranchCode, so both values reach the procedure
                // even when they differ.
                parameter.Add(name: ":LGNBRN", value: inputParameter.LoginBranch, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(name: ":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameter.Add(name: ":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                {

                    var multi = Dapper.SqlMapper.QueryMultiple(DbConnection, "CP_OBL_ITEM_MAST.GET_CUST", parameter, commandType: System.Data.CommandType.StoredProcedure);
                    string msg = parameter.Get<string>("@MSG");
                    if (msg != null)
                    {
                        errorModelcs.Status_Message = msg;
                        getCustomerList.Error = errorModelcs;
                    }
                    else
                    {
                        // Reached only when MSG came back null. Each cursor row becomes one
                        // OBLItemMasterGetCustomer.
                        oBLItemMasterGetCustomer = multi.Read<OBLItemMasterGetCustomer>().ToList();
                        getCustomerList.oBLItemMasterGetCustomers = oBLItemMasterGetCustomer;

                    }


                }
                return getCustomerList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region OBLItemMasterGetDataList
        /// <summary>
        /// Queries GET_DATA for one customer and item. It returns the rows in oBLItemMasterGetDatas
        /// or the procedure's message in Error.
        /// </summary>
        public OBLItemMasterGetDataList OBLItemMasterGetDataList(Common.RequestModel.OBLItemMasterGetDataRequestVM inputParameter)
        {
            try
            {

                OBLItemMasterGetDataList getDataList = new OBLItemMasterGetDataList();
                List<OBLItemMasterGetData> oBLItemMasterGetDatas = null;
                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameter = new OracleDynamicParameters();
                // The request's CustomerCode goes to V_CON_KEY and its ItemCode to V_PREFIX, both
                // as strings. Renaming either side means keeping this pairing intact.
                parameter.Add(name: ":V_CON_KEY", value: inputParameter.CustomerCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(name: ":V_PREFIX", value: inputParameter.ItemCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(name: ":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameter.Add(name: ":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                {

                    var multi = Dapper.SqlMapper.QueryMultiple(DbConnection, "CP_OBL_ITEM_MAST.GET_DATA", parameter, commandType: System.Data.CommandType.StoredProcedure);
                    string msg = parameter.Get<string>("@MSG");
                    if (msg != null)
                    {
                        errorModelcs.Status_Message = msg;
                        getDataList.Error = errorModelcs;
                    }
                    else
                    {
                        oBLItemMasterGetDatas = multi.Read<OBLItemMasterGetData>().ToList();
                        getDataList.oBLItemMasterGetDatas = oBLItemMasterGetDatas;
                    }


                }
                return getDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region OBLItemMasterDtWagesList
        /// <summary>
        /// Calls DRPCUST_DATA for a branch and a customer and returns OBLItemMasterDtWages rows.
        /// OBLItemMasterSearchList returns the same wrapper type, so both give callers the same row
        /// shape.
        /// </summary>
        public OBLItemMasterDtWagesList OBLItemMasterDtWagesList(Common.RequestModel.OBLItemMasterDtWagesRequestVM inputParameter)
        {
            try
            {

                OBLItemMasterDtWagesList getDtWagesList = new OBLItemMasterDtWagesList();
                List<OBLItemMasterDtWages> oBLItemMasterDtWages = null;
                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameter = new OracleDynamicParameters();
                parameter.Add(name: ":V_BRN", value: inputParameter.BranchCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // Unlike the string customer key in OBLItemMasterGetDataList, the customer code is
                // bound here with the Oracle Double mapping rather than Varchar2.
                parameter.Add(name: ":V_CCD", value: inputParameter.CustomerCode, dbType: OracleMappingType.Double, direction: ParameterDirection.Input);
                parameter.Add(name: ":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameter.Add(name: ":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                {

                    var multi = Dapper.SqlMapper.QueryMultiple(DbConnection, "CP_OBL_ITEM_MAST.DRPCUST_DATA", parameter, commandType: System.Data.CommandType.StoredProcedure);
                    string msg = parameter.Get<string>("@MSG");
                    if (msg != null)
                    {
                        errorModelcs.Status_Message = msg;
                        getDtWagesList.Error = errorModelcs;
                    }
                    else
                    {
                        // On success the whole cursor is read into the list. On failure the grid
                        // reader is never read.
                        oBLItemMasterDtWages = multi.Read<OBLItemMasterDtWages>().ToList();
                        getDtWagesList.oBLItemMasterDtWages = oBLItemMasterDtWages;

                    }


                }
                return getDtWagesList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region OBLItemMasterSearchList
        /// <summary>
        /// Narrows the DRPCUST_DATA-style lookup by an item code as well. It calls BTN_SEARCH with
        /// branch, customer and item, and returns rows in the same OBLItemMasterDtWagesList shape
        /// as OBLItemMasterDtWagesList.
        /// </summary>
        public OBLItemMasterDtWagesList OBLItemMasterSearchList(Common.RequestModel.OBLItemMasterSearchRequestVM inputParameter)
        {
            try
            {

                OBLItemMasterDtWagesList getSearchList = new OBLItemMasterDtWagesList();
                List<OBLItemMasterDtWages> oBLItemMasterDtWages = null;
                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameter = new OracleDynamicParameters();
                parameter.Add(name: ":V_BRN", value: inputParameter.BranchCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(name: ":V_CCD", value: inputParameter.CustomerCode, dbType: OracleMappingType.Double, direction: ParameterDirection.Input);
                // ItemCode is the one input this search adds over OBLItemMasterDtWagesList. Branch
                // and customer are bound the same way, with customer as Double.
                parameter.Add(name: ":V_ICD", value: inputParameter.ItemCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);

                parameter.Add(name: ":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameter.Add(name: ":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                {

                    // As in the other lookups, the grid reader is read only on the success branch
                    // below.
                    var multi = Dapper.SqlMapper.QueryMultiple(DbConnection, "CP_OBL_ITEM_MAST.BTN_SEARCH", parameter, commandType: System.Data.CommandType.StoredProcedure);
                    string msg = parameter.Get<string>("@MSG");
                    if (msg != null)
                    {
                        errorModelcs.Status_Message = msg;
                        getSearchList.Error = errorModelcs;
                    }
                    else
                    {
                        oBLItemMasterDtWages = multi.Read<OBLItemMasterDtWages>().ToList();
                        getSearchList.oBLItemMasterDtWages = oBLItemMasterDtWages;

                    }


                }
                return getSearchList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region OBLItemMasterSaveData
        /// <summary>
        /// Saves a batch of item rows through BTN_SUBMIT in one call. Each row field becomes its
        /// own array, while branch, customer and login user are sent once for the whole batch. The
        /// returned ErrorModelcs holds MSG in Status_Message when the procedure sets it. Otherwise
        /// it is a new ErrorModelcs to which this method assigns nothing.
        /// </summary>
        public ErrorModelcs OBLItemMasterSaveData(Common.RequestModel.OBLItemMasterSaveDataRequestVM inputParameter)
        {
            try
            {
                // There are fourteen column arrays. They stay null when there are no rows, so the
                // procedure is then called with null collections.
                string[] arrayFlag = null;
                string[] arrayItemGrpCode = null;
                string[] arrayItemCode = null;
                string[] arrayDesc = null;
                string[] arrayFromDate = null;
                string[] arrayToDate = null;
                double[] arrayNetWeight = null;
                double[] arrayLength = null;
                double[] arrayWidth = null;
                double[] arrayHight = null;
                double[] arrayFO = null;
                double[] arrayRO = null;
                double[] arrayWB = null;
                double[] arrayGC = null;

                // Guards against a null or empty list, since Select on a null list would throw.
                if (inputParameter.oBLItemMasterSaveDatas != null && inputParameter.oBLItemMasterSaveDatas.Count > 0)
                {
                    // Each array is built from the same list in the same order, so index i in
                    // every array describes row i. For example, rows {Flag "A", ItemCode "X1",
                    // NetWeight 2.5} and {Flag "B", ItemCode "X2", NetWeight 4.0} give arrayFlag
                    // ["A","B"], arrayItemCode ["X1","X2"] and arrayNetWeight [2.5, 4.0]. Adding a
                    // column needs both an array here and a matching associative-array binding
                    // below.
                    arrayFlag = inputParameter.oBLItemMasterSaveDatas.Select(s => s.Flag).ToArray();
                    arrayItemGrpCode = inputParameter.oBLItemMasterSaveDatas.Select(s => s.ItemGroupCode).ToArray();
                    arrayItemCode = inputParameter.oBLItemMasterSaveDatas.Select(s => s.ItemCode).ToArray();
                    arrayDesc = inputParameter.oBLItemMasterSaveDatas.Select(s => s.Desc).ToArray();
                    // Dates are carried and bound as strings, not DateTime, so their format is
                    // whatever the caller supplies.
                    arrayFromDate = inputParameter.oBLItemMasterSaveDatas.Select(s => s.FromDate).ToArray();
                    arrayToDate = inputParameter.oBLItemMasterSaveDatas.Select(s => s.ToDate).ToArray();
                    arrayNetWeight = inputParameter.oBLItemMasterSaveDatas.Select(s => s.NetWeight).ToArray();
                    arrayLength = inputParameter.oBLItemMasterSaveDatas.Select(s => s.Length).ToArray();
                    arrayWidth = inputParameter.oBLItemMasterSaveDatas.Select(s => s.Width).ToArray();
                    arrayHight = inputParameter.oBLItemMasterSaveDatas.Select(s => s.Hight).ToArray();
                    arrayFO = inputParameter.oBLItemMasterSaveDatas.Select(s => s.Fo).ToArray();
                    arrayRO = inputParameter.oBLItemMasterSaveDatas.Select(s => s.Ro).ToArray();
                    arrayWB = inputParameter.oBLItemMasterSaveDatas.Select(s => s.Wb).ToArray();
                    arrayGC = inputParameter.oBLItemMasterSaveDatas.Select(s => s.Gc).ToArray();
                }
                ErrorModelcs getSaveData = new ErrorModelcs();
                var parameter = new OracleDynamicParameters();
                // PLSQLAssociativeArray binding passes the whole array as one PL/SQL index-by
                // table. The procedure therefore receives every row in a single round trip rather
                // than one call per row.
                parameter.Add(name: ":V_FLAG", value: arrayFlag, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_BRN", value: inputParameter.Brn, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // The customer code is bound with the Double mapping, as in the lookups that take
                // V_CCD.
                parameter.Add(name: ":V_CCD", value: inputParameter.CustomerCode, dbType: OracleMappingType.Double, direction: ParameterDirection.Input);
                parameter.Add(name: ":LGNUSR", value: inputParameter.LoginUser, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                parameter.Add(name: ":V_GCD", value: arrayItemGrpCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_ICD", value: arrayItemCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_DESC", value: arrayDesc, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_FROMDT", value: arrayFromDate, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_TODT", value: arrayToDate, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_NWGHT", value: arrayNetWeight, dbType: OracleMappingType.Double, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_LENGTH", value: arrayLength, dbType: OracleMappingType.Double, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_WIDTH", value: arrayWidth, dbType: OracleMappingType.Double, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_HIGHT", value: arrayHight, dbType: OracleMappingType.Double, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_FO", value: arrayFO, dbType: OracleMappingType.Double, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_RO", value: arrayRO, dbType: OracleMappingType.Double, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_WB", value: arrayWB, dbType: OracleMappingType.Double, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(name: ":V_GC", value: arrayGC, dbType: OracleMappingType.Double, direction: ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // This is the only output. The procedure has no P_DATA cursor, so nothing is read
                // from the grid reader.
                parameter.Add(name: ":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // The procedure has already run when QueryMultiple returns. The using block then
                // disposes the grid reader after the message is read.
                using (var multi = Dapper.SqlMapper.QueryMultiple(DbConnection, "CP_OBL_ITEM_MAST.BTN_SUBMIT", parameter, commandType: System.Data.CommandType.StoredProcedure))
                {
                    // Any non-null MSG is copied through unchanged. The method does not decide
                    // whether that text means success or failure.
                    string msg = parameter.Get<string>("@MSG");
                    if (msg != null)
                    {
                        getSaveData.Status_Message = msg;

                    }


                }
                // Returned whether or not MSG was set, so callers must inspect Status_Message.
                // Exceptions from the call propagate through the rethrow below.
                return getSaveData;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

    }
}
#pragma warning restore CA1001, CS1591
