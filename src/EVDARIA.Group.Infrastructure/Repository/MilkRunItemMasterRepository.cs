/*
 * Reads and saves milk-run item master data through procedures of the CP_MILK_RUN_MAST Oracle
 * package, with one procedure per method. Each read method binds its inputs, a ref cursor output
 * P_DATA and a 500-character MSG output. It runs the procedure with Dapper's QueryMultiple on the
 * inherited DbConnection and then checks MSG. If MSG holds text, that text goes into an
 * ErrorModelcs on the result and the cursor is not read; otherwise the cursor rows are mapped into
 * the result's list. The save method instead turns a list of item rows into parallel PL/SQL
 * associative arrays, one per column, and returns only the error model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Core = EVDARIA.Group.Core;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Common = EVDARIA.Group.Common;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterSupplierDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterWagesDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MilkRunItemMasterGetCustomerVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Implements IMilkRunItemMasterRepository on BaseRepository, whose DbConnection every method
    /// uses. The class declares no fields, so no call leaves state behind for another, and the
    /// methods can be called in any order.
    /// </summary>
    public class MilkRunItemMasterRepository : BaseRepository<ErrorModelcs>, IMilkRunItemMasterRepository
    {
        #region MilkRunItemMasterBranchDataList
        /// <summary>
        /// Desc : BranchDataList Get Details
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public MilkRunItemMasterBranchDataList MilkRunItemMasterBranchDataList(Common.RequestModel.MilkRunItemMasterBranchDataRequestVM inputParameter)
        {
            // The catch only rethrows with throw;, so Oracle, binding and mapping exceptions reach
            // the caller with their original stack trace. The returned Error covers only messages
            // the procedure itself reports through MSG.
            try
            {
                #region Declaration
                // The wrapper is always returned. This method assigns either its Error or its list
                // property, never both, so callers should check Error before using the list.
                MilkRunItemMasterBranchDataList milkRunItemMasterBranchData = new MilkRunItemMasterBranchDataList();
                // Stays null when the procedure reports a message, because the cursor is then
                // never read.
                List<MilkRunItemMasterBranchData> milkRunItemMasterBranchDatas = null;
                ErrorModelcs error = new ErrorModelcs();
                #endregion


                #region Parameter
                var parameters = new OracleDynamicParameters();
                // The branch code is the only filter sent to LOAD_DATA and is bound as a Varchar2
                // input.
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // P_DATA is the ref cursor the procedure opens. QueryMultiple exposes it as the
                // result grid that Read consumes further down.
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // An output Varchar2 needs an explicit size. 500 sets the buffer the procedure's
                // message must fit into.
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                #endregion


                // The parameter names and types added above must match the LOAD_DATA signature, or
                // the call fails and the exception is rethrown below.
                var Result = DbConnection.QueryMultiple("CP_MILK_RUN_MAST.LOAD_DATA", parameters, commandType: CommandType.StoredProcedure);
                // The procedure signals failure only through MSG. A null value means success, and
                // any returned text is treated as an error.
                var MSG = parameters.Get<string>("@MSG");

                if (MSG != null)
                {
                    // The procedure's text is passed through unchanged as the status message.
                    error.Status_Message = MSG;
                    milkRunItemMasterBranchData.Error = error;
                }
                else
                {

                    // Read<T>(true) buffers every cursor row into memory, mapping columns to
                    // properties of MilkRunItemMasterBranchData by name. An empty cursor gives an
                    // empty list, not null.
                    milkRunItemMasterBranchDatas = Result.Read<MilkRunItemMasterBranchData>(true).ToList();

                    milkRunItemMasterBranchData.milkRunItemMasterBranchDatas = milkRunItemMasterBranchDatas;
                }


                return milkRunItemMasterBranchData;

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region MilkRunItemMasterSupplierDataList
        /// <summary>
        /// Desc : MilkRunItemMasterSupplierDataList Get Details
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public MilkRunItemMasterSupplierDataList MilkRunItemMasterSupplierDataList(Common.RequestModel.MilkRunItemMasterSupplierDataRequestVM inputParameter)
        {
            // Same flow as the branch list, calling the DRPCUST procedure with a branch and a
            // customer code.
            try
            {
                #region Declaration
                MilkRunItemMasterSupplierDataList milkRunItemMasterSupplierData = new MilkRunItemMasterSupplierDataList();
                List<MilkRunItemMasterSupplierData> milkRunItemMasterSupplierDatas = null;
                ErrorModelcs error = new ErrorModelcs();
                #endregion


                #region Parameter
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Unlike the other methods, this one binds the customer code as a numeric Double,
                // so the value must convert to a number.
                parameters.Add(":V_CCD", inputParameter.CustomerCode, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                #endregion


                // DRPCUST returns supplier rows for the given branch and customer through the
                // P_DATA cursor.
                var Result = DbConnection.QueryMultiple("CP_MILK_RUN_MAST.DRPCUST", parameters, commandType: CommandType.StoredProcedure);
                var MSG = parameters.Get<string>("@MSG");

                // On a reported message the supplier list property is left unassigned and only
                // Error is set.
                if (MSG != null)
                {
                    error.Status_Message = MSG;
                    milkRunItemMasterSupplierData.Error = error;
                }
                else
                {

                    // Rows are materialised immediately into MilkRunItemMasterSupplierData
                    // objects. Columns with no matching property are ignored by Dapper's mapping.
                    milkRunItemMasterSupplierDatas = Result.Read<MilkRunItemMasterSupplierData>(true).ToList();

                    milkRunItemMasterSupplierData.milkRunItemMasterSupplierDatas = milkRunItemMasterSupplierDatas;
                }


                return milkRunItemMasterSupplierData;

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Item Description
        /// <summary>
        /// Desc : MilkRunItemMasterWagesDataItemList Get Details
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public MilkRunItemMasterWagesDataList MilkRunItemMasterWagesDataItemList(Common.RequestModel.MilkRunItemMasterWagesDataItemRequestVM inputParameter)
        {
            // Looks up item rows for one supplier, branch and customer, narrowed by the
            // ItemCodeLike text. The result uses the same wrapper type as the wages list.
            try
            {
                #region Declaration
                MilkRunItemMasterWagesDataList milkRunItemMasterItemListData = new MilkRunItemMasterWagesDataList();
                List<MilkRunItemMasterWagesData> milkRunItemMasterItemListDatas = null;
                ErrorModelcs error = new ErrorModelcs();
                #endregion

                #region Parameter
                var parameters = new OracleDynamicParameters();
                // Supplier, item text, branch and customer are all bound as Varchar2 inputs in the
                // order the TXT_ITEM procedure takes them.
                parameters.Add(":V_SUPP", inputParameter.Supplier, OracleMappingType.Varchar2, ParameterDirection.Input);
                // ItemCodeLike is passed as entered, and the matching it drives happens inside
                // TXT_ITEM.
                parameters.Add(":V_TXT_ITEM", inputParameter.ItemCodeLike, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                #endregion


                // TXT_ITEM fills P_DATA with candidate items and may report a problem through MSG
                // instead.
                var Result = DbConnection.QueryMultiple("CP_MILK_RUN_MAST.TXT_ITEM", parameters, commandType: CommandType.StoredProcedure);
                var MSG = parameters.Get<string>("@MSG");

                if (MSG != null)
                {
                    error.Status_Message = MSG;
                    milkRunItemMasterItemListData.Error = error;
                }
                else
                {

                    // Items are mapped into MilkRunItemMasterWagesData, so the column names from
                    // TXT_ITEM must match that type's properties.
                    milkRunItemMasterItemListDatas = Result.Read<MilkRunItemMasterWagesData>(true).ToList();

                    milkRunItemMasterItemListData.milkRunItemMasterWagesDatas = milkRunItemMasterItemListDatas;
                }


                return milkRunItemMasterItemListData;

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Get Detail From DB

        /// <summary>
        /// Desc : MilkRunItemMasterWagesDataList Get Details
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public MilkRunItemMasterWagesDataList MilkRunItemMasterWagesDataList(Common.RequestModel.MilkRunItemMasterWagesDataRequestVM inputParameter)
        {
            // Loads the existing item rows for a supplier through DRP_SUPP, with the same result
            // shape as the item lookup.
            try
            {
                #region Declaration
                MilkRunItemMasterWagesDataList milkRunItemMasterWagesData = new MilkRunItemMasterWagesDataList();
                List<MilkRunItemMasterWagesData> milkRunItemMasterWagesDatas = null;
                ErrorModelcs error = new ErrorModelcs();
                #endregion


                #region Parameter
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_SUPP", inputParameter.Supplier, OracleMappingType.Varchar2, ParameterDirection.Input);
                // OldRecord is sent as the DRP_OLD text input alongside supplier, branch and
                // customer. Its effect on which rows come back is decided by the procedure.
                parameters.Add(":DRP_OLD", inputParameter.OldRecord, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                #endregion


                // DRP_SUPP returns its rows through P_DATA and any failure text through MSG.
                var Result = DbConnection.QueryMultiple("CP_MILK_RUN_MAST.DRP_SUPP", parameters, commandType: CommandType.StoredProcedure);
                var MSG = parameters.Get<string>("@MSG");

                if (MSG != null)
                {
                    error.Status_Message = MSG;
                    milkRunItemMasterWagesData.Error = error;
                }
                else
                {

                    // Buffered read: the whole cursor is consumed here, so the list is complete
                    // when the method returns.
                    milkRunItemMasterWagesDatas = Result.Read<MilkRunItemMasterWagesData>(true).ToList();

                    milkRunItemMasterWagesData.milkRunItemMasterWagesDatas = milkRunItemMasterWagesDatas;
                }


                return milkRunItemMasterWagesData;

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Desc : MilkRunItemMasterSaveData Save Details
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public ErrorModelcs MilkRunItemMasterSaveData(Common.RequestModel.MilkRunItemMasterSaveDataRequestVM inputParameter)
        {
            try
            {

                #region Declaration


                // There is one array per column of the incoming rows. All of them stay null when
                // the row list is null or empty and are then bound as null associative arrays.
                string[] ItemGroupCodes = null;
                string[] ItemCodes = null;
                string[] Discriptions = null;
                string[] Pkg = null;
                string[] WeightUoms = null;
                string[] VolumeUoms = null;
                string[] Batchno = null;
                string[] BatchDates = null;
                string[] EffectFroms = null;
                string[] EffectTos = null;
                double[] NetWeights = null;
                double[] GrWeights = null;
                double[] Lengths = null;
                double[] Widths = null;
                double[] highicheses = null;
                string[] PackCodes = null;
                double[] CMTses = null;
                string[] SkuModels = null;
                string[] SkuDockCodes = null;
                double[] ItemValues = null;
                string[] Isvalids = null;
                double[] Stackables = null;

                string[] Flag1 = null;

                // Guards against both a missing list and an empty one before any Select runs.
                if (inputParameter.milkRunItemMasterSaveDatas != null && inputParameter.milkRunItemMasterSaveDatas.Count > 0)
                {
                    // Each Select walks the same list in the same order, so index i of every array
                    // describes row i. For rows A then B, ItemCodes is [A.ItemCode, B.ItemCode]
                    // and NetWeights is [A.NetWeight, B.NetWeight].
                    ItemGroupCodes = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.ItemGroupCode).ToArray();
                    ItemCodes = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.ItemCode).ToArray();
                    Discriptions = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.Description).ToArray();
                    Pkg = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.Pkg).ToArray();
                    WeightUoms = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.WeightUom).ToArray();
                    VolumeUoms = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.VolumeUom).ToArray();
                    Batchno = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.Batchno).ToArray();
                    BatchDates = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.BatchDate).ToArray();
                    EffectFroms = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.EffectFrom).ToArray();
                    EffectTos = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.EffectTo).ToArray();
                    // The numeric columns become double arrays and are bound as Oracle Double
                    // below, so these row fields must be doubles for the assignments to compile.
                    NetWeights = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.NetWeight).ToArray();
                    GrWeights = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.GrWeight).ToArray();
                    Lengths = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.Length).ToArray();
                    Widths = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.Width).ToArray();
                    highicheses = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.high).ToArray();
                    PackCodes = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.PackCode).ToArray();
                    CMTses = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.CMT).ToArray();
                    SkuModels = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.SkuModel).ToArray();
                    SkuDockCodes = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.SkuDockCode).ToArray();
                    ItemValues = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.ItemValue).ToArray();
                    Isvalids = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.Isvalid).ToArray();
                    Stackables = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.Stackable).ToArray();
                    // The per-row Flag is sent as its own column array, so every row carries its
                    // own value in V_FLAG.
                    Flag1 = inputParameter.milkRunItemMasterSaveDatas.Select(s => s.Flag).ToArray();
                }

                // Created whether or not the procedure reports anything. Its Status_Message stays
                // unset on success.
                ErrorModelcs error = new ErrorModelcs();

                #endregion


                #region Parameter
                var parameters = new OracleDynamicParameters();
                // Supplier, branch, customer and login user are single values that go with the
                // whole batch of rows.
                parameters.Add(":V_SUPP", inputParameter.Supplier, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.Branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNUSR", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Each collection parameter is bound as a PL/SQL associative array, so the
                // procedure receives every column in a single call instead of one call per row.
                parameters.Add(":V_GRP", ItemGroupCodes, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_ItemCode", ItemCodes, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_DISC", Discriptions, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_PKG", Pkg, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_WTUOM", WeightUoms, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_VolUOM", VolumeUoms, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_BATCHNO", Batchno, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_BATCHDT", BatchDates, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_EFFECTFRM", EffectFroms, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_EFFECTTO", EffectTos, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // The numeric column arrays use OracleMappingType.Double to match the double
                // arrays built above.
                parameters.Add(":V_NETWT", NetWeights, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_GRWT", GrWeights, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_LNGTH", Lengths, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_WIDTH", Widths, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_HIGH", highicheses, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_PackCode", PackCodes, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_CMT", CMTses, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_SKU_MODEL", SkuModels, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_SKU_DOCK_CODE", SkuDockCodes, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_ITEM_VALUE", ItemValues, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_IsValid", Isvalids, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_STACKABLE", Stackables, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // The flag array is the last collection and sits in the same row order as every
                // other array.
                parameters.Add(":V_FLAG", Flag1, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // MSG is the only output here. No cursor is requested, so the call produces no row
                // data.
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                #endregion


                // BTN_SUBMIT receives the whole batch at once, and the handling of each row is
                // done by the procedure.
                var Result = DbConnection.QueryMultiple("CP_MILK_RUN_MAST.BTN_SUBMIT", parameters, commandType: CommandType.StoredProcedure);
                // No cursor is returned, so the grid reader has nothing to read and is disposed
                // right after the call.
                Result.Dispose();
                var MSG = parameters.Get<string>("@MSG");

                // Any text in MSG is copied to Status_Message; a null MSG leaves the error model
                // empty.
                if (MSG != null)
                {
                    error.Status_Message = MSG;
                }

                // The same instance is returned in both cases, so callers tell success from
                // failure by whether Status_Message was set.
                return error;

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        #region MilkRunItemMasterGetCustomerData

        /// <summary>
        /// Desc:MilkRunItemMasterGetCustomer
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public MilkRunItemMasterGetCustomerDataList MilkRunItemMasterGetCustomer(Common.RequestModel.MilkRunItemMasterGetCustomerRequestVM inputParameter)
        {
            // Returns customer rows for a branch, also passing the user's login branch to the
            // GET_CUST procedure.
            try
            {
                #region Declaration
                MilkRunItemMasterGetCustomerDataList milkRunItemMasterGetCustomerData = new MilkRunItemMasterGetCustomerDataList();
                List<MilkRunItemMasterGetCustomerData> milkRunItemMasterGetCustomerDatas = null;
                ErrorModelcs error = new ErrorModelcs();

                #endregion

                #region Parameter

                var parameters = new OracleDynamicParameters();
                // BranchCode is the branch being queried, bound as Varchar2.
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The login branch goes as a separate LGNBRN input. How it limits or changes the
                // rows is decided by GET_CUST.
                parameters.Add(":LGNBRN", inputParameter.LoginBranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                #endregion

                // GET_CUST follows the same cursor-plus-message contract as the other read
                // procedures.
                var Result = DbConnection.QueryMultiple("CP_MILK_RUN_MAST.GET_CUST", parameters, commandType: CommandType.StoredProcedure);
                var MSG = parameters.Get<string>("@MSG");

                // A returned message takes priority: the cursor is left unread and only Error is
                // assigned.
                if (MSG != null)
                {
                    error.Status_Message = MSG;
                    milkRunItemMasterGetCustomerData.Error = error;
                }
                else
                {

                    // Customer rows are buffered into MilkRunItemMasterGetCustomerData by matching
                    // column names to property names.
                    milkRunItemMasterGetCustomerDatas = Result.Read<MilkRunItemMasterGetCustomerData>(true).ToList();

                    milkRunItemMasterGetCustomerData.milkRunItemMasterGetCustomerDatas = milkRunItemMasterGetCustomerDatas;
                }

                // Callers get the wrapper with either the customer list or Error filled, matching
                // the other read methods.
                return milkRunItemMasterGetCustomerData;

            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

    }
}
