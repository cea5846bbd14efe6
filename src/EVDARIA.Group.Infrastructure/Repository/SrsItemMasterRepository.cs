/*
 * Fetches and saves item-master data by calling Oracle stored procedures in the CP_SRS_ITEM_MASTER
 * package through Dapper, with one procedure per public method. Each method follows the same
 * steps: it builds an OracleDynamicParameters set with inputs, ref-cursor outputs and a
 * 500-character MSG output, then runs QueryMultiple and reads the output values. It then maps the
 * ref cursors, in the order they were declared, onto lists in a response object. A non-null MSG
 * becomes Status_Message with Status_Code "202" on the returned ErrorModelcs. The methods keep no
 * state between calls; they share only the connection they run on.
 */
using EVDARIA.Group.Common.RequestModel.SrsItemMasterRequestVM;
using EVDARIA.Group.Core.Core;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.SrsItemMasterVM;
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Every method runs on the DbConnection inherited from BaseRepository, and each builds a fresh
    /// ErrorModelcs to report the procedure's message.
    /// </summary>
    public class SrsItemMasterRepository : BaseRepository<ErrorModelcs>, ISrsItemMasterRepository
    {
        /// <summary>
        /// Takes no input and returns a single item code together with the rows of one ref cursor.
        /// </summary>
        public SrsItemMasterPageLoad SrsItemMasterPageLoad()
        {

            ErrorModelcs OutResult = new ErrorModelcs();
            SrsItemMasterPageLoad ReturnValue = new SrsItemMasterPageLoad();
            List<SrsItemMasterPageLoadList> srsItemMasterPageLoadLists = null;
            OracleDynamicParameters odp = new OracleDynamicParameters();
            string ProcedureName = "CP_SRS_ITEM_MASTER.PAGE_LOAD";

            // The procedure returns a numeric code, one ref cursor and a message; only the cursor
            // shows up as a result set in the reader.
            odp.Add(":O_ITEM_CD", null, OracleMappingType.Double, ParameterDirection.Output);
            odp.Add(":O_ITEM_GRP_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
            odp.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);


            var multi = DbConnection.QueryMultiple(ProcedureName, odp, commandType: CommandType.StoredProcedure);
            // Status fields are set only when MSG is non-null; otherwise the ErrorModelcs keeps
            // its defaults, so callers can treat the defaults as success.
            string MSG = odp.Get<string>("@MSG"); if (MSG != null) { OutResult.Status_Message = MSG; OutResult.Status_Code = "202"; }
            // Output values are read after QueryMultiple has executed the procedure, because they
            // are filled in only by that call.
            var O_ITEM_CD = odp.Get<double>("@O_ITEM_CD");
            // The reader holds exactly one result set here, the O_ITEM_GRP_DATA cursor.
            srsItemMasterPageLoadLists = multi.Read<SrsItemMasterPageLoadList>().ToList();

            ReturnValue.srsItemMasterPageLoadLists = srsItemMasterPageLoadLists;
            ReturnValue.O_ITEM_CD = O_ITEM_CD;
            ReturnValue.Error = OutResult;
            return ReturnValue;
        }

        /// <summary>
        /// Returns two lists for a group code and item code: grid rows and item-code rows. Each
        /// list is read only when the matching HAS_ROW count from the procedure is positive.
        /// </summary>
        public SrsItemMasterOnItemGrpCode SrsItemMasterOnChangeItemGrpCode(SrsItemMasterRequestOnItemGrpCode inputparameter)
        {          

            ErrorModelcs OutResult = new ErrorModelcs();
            SrsItemMasterOnItemGrpCode ReturnValue = new SrsItemMasterOnItemGrpCode();
            List<SrsItemMasterOnItemGrpCodeList> srsItemMasterOnItemGrpCodeLists = null;
            List<SrsItemMasterOnItemCodeList> srsItemMasterOnItemCodeLists = null;

            OracleDynamicParameters odp = new OracleDynamicParameters();

            odp.Add(":P_ITEM_GRPCD", inputparameter.P_ITEM_GRPCD, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_ITEM_CD", inputparameter.P_ITEM_CD, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":O_GRID_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
            odp.Add(":O_ITEM_CODE_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
            // These two numeric outputs decide which cursors are read; the code treats a value
            // above zero as "rows present".
            odp.Add(":HAS_ROW_GRID_DATA", null, OracleMappingType.Double, ParameterDirection.Output);
            odp.Add(":HAS_ROW_ITEM_CODE_DATA", null, OracleMappingType.Double, ParameterDirection.Output);
            odp.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);        

            String procedurename = "CP_SRS_ITEM_MASTER.FILL_GRID";
            var multi = DbConnection.QueryMultiple(procedurename, odp, commandType: CommandType.StoredProcedure);
            string MSG = odp.Get<string>("@MSG");
            var L_GRID_DATA_ROW_NUM = odp.Get<double>("@HAS_ROW_GRID_DATA");
            var L_ITEM_CODE_DATA_ROW_NUM = odp.Get<double>("@HAS_ROW_ITEM_CODE_DATA");

            // The message is recorded before any cursor is read. A message and data can both come
            // back in one call.
            if (MSG != null) { OutResult.Status_Message = MSG; OutResult.Status_Code = "202"; }
            // Result sets are consumed in declaration order, so the grid cursor must be read
            // before the item-code cursor can be reached. It is therefore read whenever either
            // count is positive. For example, grid count 0 and item count 3: the grid rows are
            // read but discarded, and the next Read gets the item codes. If both counts are 0,
            // nothing is read.
            var gridDataList = L_GRID_DATA_ROW_NUM > 0 || L_ITEM_CODE_DATA_ROW_NUM > 0 ? multi.Read<SrsItemMasterOnItemGrpCodeList>().ToList() : null;
            if(L_GRID_DATA_ROW_NUM > 0)
            {
                // Grid rows are kept only when their own count is positive. Otherwise the grid
                // list stays null even though it was read.
                srsItemMasterOnItemGrpCodeLists = gridDataList;
             }           
            if(L_ITEM_CODE_DATA_ROW_NUM > 0)
            {
               // This second Read returns the item-code cursor only because the grid cursor was
               // already consumed.
               srsItemMasterOnItemCodeLists = multi.Read<SrsItemMasterOnItemCodeList>().ToList();
            }

            // Either list can be null rather than empty, so callers must check for null.
            ReturnValue.srsItemMasterOnItemGrpCodeLists = srsItemMasterOnItemGrpCodeLists;
            ReturnValue.srsItemMasterOnItemCodeLists = srsItemMasterOnItemCodeLists;           
            ReturnValue.Error = OutResult;

            return ReturnValue;
            
            
        }

        /// <summary>
        /// Saves an item from single-value fields and also sends one row per update entry as five
        /// parallel associative arrays. It returns only the procedure's message status.
        /// </summary>
        public ErrorModelcs SrsItemMasterOnSave(SrsItemMasterRequestOnSave inputparameter)
        {
            ErrorModelcs OutResult = new ErrorModelcs();
            double[]  nullItemCode = null;            
            string[] nullRate = null;
            string[] nullLabourCharge=null;
            string[] nullGstRate = null;
            string[] nullSacHsn = null;

            // Index i of every array describes the same update entry, so the five arrays always
            // have the same length.
            if (inputparameter.srsItemMasterRequestUpdates != null && inputparameter.srsItemMasterRequestUpdates.Count > 0)
            {
                // Arrays keep the list's order. For example, two update entries give five arrays
                // of length 2, where position 0 holds the first entry's code, rate, labour charge,
                // GST rate and SAC/HSN.
                nullItemCode = inputparameter.srsItemMasterRequestUpdates.Select(s => s.V_ITEM_CODE).ToArray();
                nullRate = inputparameter.srsItemMasterRequestUpdates.Select(s => s.V_RATE).ToArray();
                nullLabourCharge = inputparameter.srsItemMasterRequestUpdates.Select(s => s.V_LABOUR_CHARGE).ToArray();
                nullGstRate = inputparameter.srsItemMasterRequestUpdates.Select(s => s.V_GST_RATE).ToArray();
                nullSacHsn = inputparameter.srsItemMasterRequestUpdates.Select(s => s.V_SAC_HSN).ToArray();
            }
            else
            {
                // With no updates, each array gets one placeholder element: item code 1 and empty
                // strings. This way every array parameter is bound with at least one element.
                nullItemCode = new double[]{ 1 };           
                nullRate = new string[]{ "" };
                nullLabourCharge = new string[] { "" };
                nullGstRate = new string[] { "" };
                nullSacHsn = new string[] { "" };
            }
            OracleDynamicParameters odp = new OracleDynamicParameters();
            // Scalar inputs are all passed as Varchar2, including the expiry date and the
            // numeric-looking rate and GST values. The procedure receives them as text.
            odp.Add(":P_RDO", inputparameter.P_RDO, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_TXT_ITEMCD", inputparameter.P_TXT_ITEMCD, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_TXT_ITEMDECS", inputparameter.P_TXT_ITEMDECS, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_ITEM_GRPCD", inputparameter.P_ITEM_GRPCD, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_ITEM_CAT", inputparameter.P_ITEM_CAT, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_ACCOUNTCD", inputparameter.P_ACCOUNTCD, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_STATUS", inputparameter.P_STATUS, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_EXPIRE_DATE", inputparameter.P_EXPIRE_DATE, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_LGNUSR", inputparameter.P_LGNUSR, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_LGNBRN", inputparameter.P_LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_RATE", inputparameter.P_RATE, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_TXT_LABOURCHRG", inputparameter.P_TXT_LABOURCHRG, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_GSTRT", inputparameter.P_GSTRT, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_BATTERY", inputparameter.P_BATTERY, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_SAC_HSN", inputparameter.P_SAC_HSN, OracleMappingType.Varchar2, ParameterDirection.Input);

            // PLSQLAssociativeArray binds each C# array as a PL/SQL index-by table. The element
            // type given here must match the array's element type: double for item codes, string
            // for the rest.
            odp.Add(":V_ITEM_CODE", nullItemCode, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
            odp.Add(":V_RATE", nullRate, OracleMappingType.Varchar2 ,ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
            odp.Add(":V_LABOUR_CHARGE", nullLabourCharge, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
            odp.Add(":V_GST_RATE", nullGstRate, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
            odp.Add(":V_SAC_HSN", nullSacHsn, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

            odp.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

            String procedurename = "CP_SRS_ITEM_MASTER.SAVE_DATA";
            // The procedure's output is only MSG; the returned reader is not read.
            var multi = DbConnection.QueryMultiple(procedurename, odp, commandType: CommandType.StoredProcedure);
            string MSG = odp.Get<string>("@MSG");
            // A null MSG leaves the default ErrorModelcs, which the caller gets as the result of
            // the save.
            if (MSG != null) { OutResult.Status_Message = MSG; OutResult.Status_Code = "202"; }
            return OutResult;
        }

        /// <summary>
        /// Searches by radio option and search text and returns the rows of the single P_RADIO_DATA
        /// cursor.
        /// </summary>
        public SrsItemMasterUpdShowData SrsItemMasterOnChangeUpdShowData(SrsItemMasterUpdateShowDataMethod inputparameter)
        {

            ErrorModelcs OutResult = new ErrorModelcs();
            SrsItemMasterUpdShowData ReturnValue = new SrsItemMasterUpdShowData();
            List<SrsItemMasterUpdShowDataList> srsItemMasterUpdShowDataLists = null;

            OracleDynamicParameters odp = new OracleDynamicParameters();
            odp.Add(":P_RADIO", inputparameter.P_RADIO, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_TXT_SEARCH", inputparameter.P_TXT_SEARCH, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_RADIO_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
            odp.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

            String procedurename = "CP_SRS_ITEM_MASTER.UPD_SHOW_DATA";
            var multi = DbConnection.QueryMultiple(procedurename, odp, commandType: CommandType.StoredProcedure);
            string MSG = odp.Get<string>("@MSG");
            // The message is checked before the rows are read. Rows are still read and returned
            // when a message is present.
            if (MSG != null) { OutResult.Status_Message = MSG; OutResult.Status_Code = "202"; }
            // The reader's only result set is the P_RADIO_DATA cursor. An empty cursor gives an
            // empty list, not null.
            srsItemMasterUpdShowDataLists = multi.Read<SrsItemMasterUpdShowDataList>().ToList();

            ReturnValue.srsItemMasterUpdShowDataLists = srsItemMasterUpdShowDataLists;
            ReturnValue.Error = OutResult;
            return ReturnValue;
        }

        /// <summary>
        /// Returns the export rows for a group code and item code from the single P_DATA cursor,
        /// plus the message status.
        /// </summary>
        public SrsItemMasterUpdExportData SrsItemMasterOnChangeUpdExportData(SrsItemMasterUpdateExportDataMethod inputparameter)
        {

            ErrorModelcs OutResult = new ErrorModelcs();
            SrsItemMasterUpdExportData ReturnValue = new SrsItemMasterUpdExportData();
            List<SrsItemMasterUpdExportDataList> srsItemMasterUpdExportDataLists = null;

            OracleDynamicParameters odp = new OracleDynamicParameters();
            odp.Add(":P_ITEM_GROUP_CODE", inputparameter.P_ITEM_GROUP_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_ITEM_CODE", inputparameter.P_ITEM_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
            odp.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

            String procedurename = "CP_SRS_ITEM_MASTER.UPD_EXPORT_DATA";
            var multi = DbConnection.QueryMultiple(procedurename, odp, commandType: CommandType.StoredProcedure);
            string MSG = odp.Get<string>("@MSG");
            // The status is set whenever MSG is non-null; the export rows are mapped regardless.
            if (MSG != null) { OutResult.Status_Message = MSG; OutResult.Status_Code = "202"; }
            // Column names in the P_DATA cursor must match the properties of
            // SrsItemMasterUpdExportDataList for Dapper to fill them.
            srsItemMasterUpdExportDataLists = multi.Read<SrsItemMasterUpdExportDataList>().ToList();

            ReturnValue.srsItemMasterUpdExportDataLists = srsItemMasterUpdExportDataLists;
            ReturnValue.Error = OutResult;
            return ReturnValue;
        }

        /// <summary>
        /// Returns the rows of the P_SHOW cursor for a group code and item code, plus the message
        /// status, with the same parameter layout as the export call.
        /// </summary>
        public SrsItemMasterGroupCodeShow SrsItemMasterGroupCodeShow(SrsItemMasterGroupCodeShowMethod inputparameter)
        {
            ErrorModelcs OutResult = new ErrorModelcs();
            SrsItemMasterGroupCodeShow ReturnValue = new SrsItemMasterGroupCodeShow();
            List<SrsItemMasterGroupCodeShowList> srsItemMasterGroupCodeShowLists = null;

            OracleDynamicParameters odp = new OracleDynamicParameters();
            odp.Add(":P_ITEM_GROUP_CODE", inputparameter.P_ITEM_GROUP_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_ITEM_CODE", inputparameter.P_ITEM_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
            odp.Add(":P_SHOW", null, OracleMappingType.RefCursor, ParameterDirection.Output);
            odp.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

            String procedurename = "CP_SRS_ITEM_MASTER.GROUP_CODE_SHOW";
            var multi = DbConnection.QueryMultiple(procedurename, odp, commandType: CommandType.StoredProcedure);
            string MSG = odp.Get<string>("@MSG");
            // The message and the cursor rows are independent; a message does not stop the rows
            // from being read.
            if (MSG != null) { OutResult.Status_Message = MSG; OutResult.Status_Code = "202"; }
            // The reader has one result set, P_SHOW, which is read once and materialised into a
            // list.
            srsItemMasterGroupCodeShowLists = multi.Read<SrsItemMasterGroupCodeShowList>().ToList();

            ReturnValue.srsItemMasterGroupCodeShowLists = srsItemMasterGroupCodeShowLists;
            ReturnValue.Error = OutResult;
            return ReturnValue;
        }
    }
}
