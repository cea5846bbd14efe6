/*
 * Runs Oracle stored procedures that look up a division's region, controlling, accntr and branch
 * records, and returns the rows in one of two shapes. Each method builds an
 * OracleDynamicParameters set from the request codes, adds one or two ref-cursor outputs and a
 * 500-character error output, and runs the procedure once through the inherited DbConnection with
 * QueryMultiple. The error output is read before any cursor is touched. The DataTable methods turn
 * an error into a one-row table and otherwise load the raw reader. The CM* and GetControlling
 * methods map rows onto typed models and put any error in an ErrorModelcs on the result; no state
 * is kept between calls beyond the connection from the base class.
 */
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.Context;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel;
using System;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.CommonCMBranchCntrVM;
using EVDARIA.Group.Common;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.CommonVM.CommonResponseViewModel;
using Oracle.ManagedDataAccess.Client;
using System.Data;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Infrastructure.Gateway;
using OracleDynamicParameters = Dapper.Oracle.OracleDynamicParameters;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Every public method stands alone and none calls another, so callers may use them in any
    /// order; each one opens its own QueryMultiple against the base-class connection.
    /// </summary>
    public class CommonCMBranchRepository : BaseRepository<ErrorModelcs>, ICommonCMBranchRepository
    {


        #region Region

        /// <summary>
        /// Returns the regions for divCode from CP_COMBRN_PKG.cp_get_region as an untyped
        /// DataTable, so its columns are whatever the cursor yields rather than a fixed model.
        /// </summary>
        public DataTable GetRegion(CommonCMBranchRegionRequestVM inputParameter)
        {
            try
            {
                var ErrorModel = new ErrorModelcs();

                DataTable tablea = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIV_CODE", inputParameter.divCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref-cursor output is what QueryMultiple exposes as the result set that is
                // read further down.
                parameters.Add(":p_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // The size limits the error text the procedure can hand back to 500 characters.
                parameters.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                SqlMapper.GridReader queryResult = null;
                string errorMsg;
                queryResult = DbConnection.QueryMultiple("CP_COMBRN_PKG.cp_get_region", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // This is read right after execution and before the cursor is consumed; the
                // procedure signals failure by filling this output, and a null value is the only
                // success case.
                errorMsg = parameters.Get<string>("@p_error");
                // Any non-null value takes the error branch. For example, if p_error comes back as
                // "invalid division", the result is a table with one string column,
                // Status_Message, and one row holding "invalid division". A caller can tell this
                // apart from real data only by that column.
                if (errorMsg != null)
                {
                    ErrorModel.Status_Message = errorMsg;
                    DataRow dr = null;
                    DataColumn dc1 = new DataColumn("Status_Message");
                    dc1.DataType = System.Type.GetType("System.String");
                    tablea.Columns.Add(dc1);
                    dr = tablea.NewRow();
                    dr[0] = ErrorModel.Status_Message;
                    tablea.Rows.Add(dr);

                }
                else
                {
                    // Dapper's GridReader holds the open data reader in a non-public instance
                    // field named "reader". Reflection pulls it out and casts it to
                    // OracleDataReader so that DataTable.Load can read the cursor's own columns
                    // without a model type.
                    var _reader = (OracleDataReader)queryResult.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(queryResult);
                    // When the cursor is empty, Load is skipped, so the table comes back with no
                    // columns and no rows.
                    if (_reader.HasRows)
                    {
                        tablea.Load(_reader);
                    }
                }
                // The same DataTable carries one of three things: the error row, the loaded rows,
                // or nothing at all.
                return tablea;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion



        #region GetControlling
        /// <summary>
        /// Fetches two lists in one call to cp_combrn_pkg.cp_get_cntr, filtered by division,
        /// region, cntr and acntr codes. Unlike the CM* methods, it does not treat empty results as
        /// an error, so a success may carry two empty lists and no Error.
        /// </summary>
        public CommonCMBranchCntrList GetControlling(CommonCMBranchControllingRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs ErrorModel = new ErrorModelcs();
                CommonCMBranchCntrList commonCMBranchCntrs = new CommonCMBranchCntrList();
                List<CommonCMBranchCntr> cntrList = null;
                List<CommonCMBranchAcCntr> acCntrList = null;

                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIV_CODE", inputParameter.DivCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":regn_code", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":CNTRCD", inputParameter.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTR", inputParameter.AcCntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":p_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // The second ref cursor becomes a second result set, which is read after the first
                // one below.
                parameters.Add(":p_DATA_1", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var sql = "cp_combrn_pkg.cp_get_cntr";
                var result = DbConnection.QueryMultiple(sql, param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // On error, branchCntrs and branchAcCntrs stay unassigned and only Error is
                // filled, so callers should check Error before using the lists.
                string errorMsg = parameters.Get<string>("@p_error");
                if (errorMsg != null)
                {
                    ErrorModel.Status_Message = errorMsg;
                    commonCMBranchCntrs.Error = ErrorModel;
                }
                else
                {

                    // GridReader hands out result sets strictly in sequence. This first Read
                    // therefore takes the p_DATA cursor and must come before the next Read;
                    // swapping the two would map each cursor onto the other model type.
                    cntrList = result.Read<CommonCMBranchCntr>().ToList();
                    acCntrList = result.Read<CommonCMBranchAcCntr>().ToList();
                    commonCMBranchCntrs.branchCntrs = cntrList;
                    commonCMBranchCntrs.branchAcCntrs = acCntrList;
                }
                return commonCMBranchCntrs;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GetBranch
        /// <summary>
        /// Follows the same flow as GetRegion, but against CP_COMBRN_PKG.cp_get_branch with region,
        /// acntr and cntr filters added. The error row and the column-less empty table behave the
        /// same way.
        /// </summary>
        public DataTable GetBranch(CommonCMBranchBrnRequestVM inputParameter)
        {
            try
            {
                var ErrorModel = new ErrorModelcs();

                DataTable tablea = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIV_CODE", inputParameter.DivCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":regn_code", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":acntr_code", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":contr_code", inputParameter.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":p_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                SqlMapper.GridReader queryResult = null;
                string errorMsg;
                queryResult = DbConnection.QueryMultiple("CP_COMBRN_PKG.cp_get_branch", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                errorMsg = parameters.Get<string>("@p_error");
                // A non-null p_error builds the same single-column Status_Message table as in
                // GetRegion, and the cursor is never read.
                if (errorMsg != null)
                {
                    ErrorModel.Status_Message = errorMsg;
                    DataRow dr = null;
                    DataColumn dc1 = new DataColumn("Status_Message");
                    dc1.DataType = System.Type.GetType("System.String");
                    tablea.Columns.Add(dc1);
                    dr = tablea.NewRow();
                    dr[0] = ErrorModel.Status_Message;
                    tablea.Rows.Add(dr);

                }
                else
                {
                    // Uses the same reflection on GridReader's non-public "reader" field as
                    // GetRegion, so Load receives the raw OracleDataReader for p_DATA.
                    var _reader = (OracleDataReader)queryResult.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(queryResult);
                    if (_reader.HasRows)
                    {
                        tablea.Load(_reader);
                    }
                }
                return tablea;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        #region CMGetRegion
        /// <summary>
        /// Typed counterpart to GetRegion: calls CP_BRANCH_PKG.cp_get_region, filtered by division
        /// and region, and maps the rows onto CMBranch.
        /// </summary>
        public CMBranchList CMGetRegion(CommonCMBranchRegionRequest1VM dataRequestModel)
        {
            try
            {
                ErrorModelcs ErrorModel = new ErrorModelcs();
                CMBranchList cMBranchList = new CMBranchList();
                List<CMBranch> cMBranches = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIV_CODE", dataRequestModel.DivCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":regn_code", dataRequestModel.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":p_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // This package differs from the one GetRegion calls (CP_BRANCH_PKG rather than
                // CP_COMBRN_PKG), so the two region lookups run different procedures.
                var sql = "CP_BRANCH_PKG.cp_get_region";
                var result = DbConnection.QueryMultiple(sql, param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                string errorMsg = parameters.Get<string>("@p_error");
                if (errorMsg != null)
                {
                    ErrorModel.Status_Message = errorMsg;
                    cMBranchList.Error = ErrorModel;
                }
                else
                {
                    cMBranches = result.Read<CMBranch>().ToList();
                    // An empty cursor is reported as an error with the fixed text "No Data Found",
                    // and cMBranches is left unassigned. Callers therefore see Error set both on
                    // failure and on an empty result. For example, a region code that matches no
                    // rows yields Error.Status_Message "No Data Found" even though p_error was
                    // null.
                    if (cMBranches.Count == 0)
                    {
                        ErrorModel.Status_Message = "No Data Found";
                        cMBranchList.Error = ErrorModel;
                    }
                    else
                    {
                        cMBranchList.cMBranches = cMBranches;
                    }
                }
                return cMBranchList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region CMGetControlling
        /// <summary>
        /// Controlling lookup through CP_BRANCH_PKG.cp_get_controlling. It takes the same request
        /// type as GetControlling but passes only the division, region and cntr codes, so
        /// AcCntrCode on the request plays no part here.
        /// </summary>
        public CMBranchList CMGetControlling(CommonCMBranchControllingRequestVM dataRequestModel)
        {
            try
            {
                ErrorModelcs ErrorModel = new ErrorModelcs();
                CMBranchList cMBranchList = new CMBranchList();
                List<CMBranch> cMBranches = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIV_CODE", dataRequestModel.DivCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":regn_code", dataRequestModel.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":cntr_code", dataRequestModel.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":p_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var sql = "CP_BRANCH_PKG.cp_get_controlling";
                var result = DbConnection.QueryMultiple(sql, param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                string errorMsg = parameters.Get<string>("@p_error");
                if (errorMsg != null)
                {
                    ErrorModel.Status_Message = errorMsg;
                    cMBranchList.Error = ErrorModel;
                }
                else
                {
                    // Only the single p_DATA cursor is read. An empty list is then turned into the
                    // "No Data Found" error, as in CMGetRegion.
                    cMBranches = result.Read<CMBranch>().ToList();
                    if (cMBranches.Count == 0)
                    {
                        ErrorModel.Status_Message = "No Data Found";
                        cMBranchList.Error = ErrorModel;
                    }
                    else
                    {
                        cMBranchList.cMBranches = cMBranches;
                    }
                }
                return cMBranchList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region CMGetAccntr
        /// <summary>
        /// Accntr lookup through CP_BRANCH_PKG.cp_get_accntr, narrowed by division, region, contr
        /// and acntr codes. It follows the same error and empty-result rules as CMGetRegion.
        /// </summary>
        public CMBranchList CMGetAccntr(CommonCMBranchAccntrRequest1VM dataRequestModel)
        {
            try
            {
                ErrorModelcs ErrorModel = new ErrorModelcs();
                CMBranchList cMBranchList = new CMBranchList();
                List<CMBranch> cMBranches = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIV_CODE", dataRequestModel.DivCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":regn_code", dataRequestModel.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":contr_code", dataRequestModel.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":acntr_code", dataRequestModel.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":p_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // The procedure name is the only thing that separates this call from the other CM*
                // methods apart from the input codes; the output handling is identical.
                var sql = "CP_BRANCH_PKG.cp_get_accntr";
                var result = DbConnection.QueryMultiple(sql, param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                string errorMsg = parameters.Get<string>("@p_error");
                if (errorMsg != null)
                {
                    ErrorModel.Status_Message = errorMsg;
                    cMBranchList.Error = ErrorModel;
                }
                else
                {
                    cMBranches = result.Read<CMBranch>().ToList();
                    if (cMBranches.Count == 0)
                    {
                        ErrorModel.Status_Message = "No Data Found";
                        cMBranchList.Error = ErrorModel;
                    }
                    else
                    {
                        cMBranchList.cMBranches = cMBranches;
                    }
                }
                return cMBranchList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region CMGetBranch
        /// <summary>
        /// Branch lookup through CP_BRANCH_PKG.cp_get_branch. It is the most filtered of the CM*
        /// calls, adding a branch code to the division, region, contr and acntr codes. Results
        /// follow the CMGetRegion rules: Error is set on failure or on zero rows, and cMBranches is
        /// set only when rows exist.
        /// </summary>
        public CMBranchList CMGetBranch(CommonCMBranchBrnRequest1VM dataRequestModel)
        {
            try
            {
                ErrorModelcs ErrorModel = new ErrorModelcs();
                CMBranchList cMBranchList = new CMBranchList();
                List<CMBranch> cMBranches = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIV_CODE", dataRequestModel.DivCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":regn_code", dataRequestModel.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":contr_code", dataRequestModel.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":acntr_code", dataRequestModel.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The branch code is the fifth input and the last filter added before the two
                // outputs.
                parameters.Add(":brn_code", dataRequestModel.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameters.Add(":p_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var sql = "CP_BRANCH_PKG.cp_get_branch";
                var result = DbConnection.QueryMultiple(sql, param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                string errorMsg = parameters.Get<string>("@p_error");
                if (errorMsg != null)
                {
                    ErrorModel.Status_Message = errorMsg;
                    cMBranchList.Error = ErrorModel;
                }
                else
                {
                    cMBranches = result.Read<CMBranch>().ToList();
                    if (cMBranches.Count == 0)
                    {
                        ErrorModel.Status_Message = "No Data Found";
                        cMBranchList.Error = ErrorModel;
                    }
                    else
                    {
                        cMBranchList.cMBranches = cMBranches;
                    }
                }
                return cMBranchList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region BranchList
        /// <summary>
        /// Runs the standalone procedure CP_BRN_COMMON_FRT, which takes a Type selector alongside
        /// the hierarchy codes. It returns a DataTable built the same way as in GetRegion and
        /// GetBranch.
        /// </summary>
        public DataTable GetBranchList(CommonCMBranchGetBranchListRequestVM dataRequestModel)
        {
            try
            {
                ErrorModelcs ErrorModel = new ErrorModelcs();
                DataTable branchList = new DataTable();
                var parameters = new OracleDynamicParameters();
                // The division code is bound as Int32 here, while every other method in this class
                // binds it as Varchar2.
                parameters.Add(":DIVCD", dataRequestModel.DivisionCode, OracleMappingType.Int32, ParameterDirection.Input);
                parameters.Add(":V_TYPE", dataRequestModel.Type, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REGN", dataRequestModel.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACNTR", dataRequestModel.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNTR", dataRequestModel.ControllingCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", dataRequestModel.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // This procedure reports errors through MSG rather than p_error, so the Get below
                // must read that name.
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                SqlMapper.GridReader queryResult = null;
                string errorMsg;
                queryResult = DbConnection.QueryMultiple("CP_BRN_COMMON_FRT", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                // As in the other DataTable methods, any non-null MSG turns the result into the
                // one-row Status_Message table, and the cursor is left unread.
                errorMsg = parameters.Get<string>("@MSG");
                if (errorMsg != null)
                {
                    ErrorModel.Status_Message = errorMsg;
                    DataRow dr = null;
                    DataColumn dc1 = new DataColumn("Status_Message");
                    dc1.DataType = System.Type.GetType("System.String");
                    branchList.Columns.Add(dc1);
                    dr = branchList.NewRow();
                    dr[0] = ErrorModel.Status_Message;
                    branchList.Rows.Add(dr);

                }
                else
                {
                    // The raw reader is taken from the GridReader's non-public field so that Load
                    // can fill branchList with whatever columns the procedure returns.
                    var _reader = (OracleDataReader)queryResult.GetType().GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(queryResult);
                    if (_reader.HasRows)
                    {
                        branchList.Load(_reader);
                    }
                }
                // The result is one of three tables: a single-row Status_Message table, the loaded
                // cursor rows, or an empty table with no columns when the cursor had no rows.
                return branchList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

    }
}
