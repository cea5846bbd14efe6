/*
 * Runs the stored procedures of the Oracle package CP_TEV_ENRV_SMRY through Dapper and turns their
 * outputs into response models. Each method builds its own OracleDynamicParameters and runs the
 * procedure on the inherited DbConnection with QueryMultiple. It then checks the MSG output
 * parameter: a non-null MSG is copied into an ErrorModelcs and nothing else is read. Otherwise,
 * the list methods read the P_DATA ref cursor into a typed list, and an empty list becomes a "No
 * Data Found" error. The reference-number and save methods return an ErrorModelcs directly, and no
 * method depends on another having run first.
 */
using Dapper;
using Dapper.Oracle;
using OracleDynamicParameters = Dapper.Oracle.OracleDynamicParameters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryAnctrDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryBindDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryBranchDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TevEnrvSummaryRegionDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// The methods keep no state between calls; each one creates its parameters, result models and
    /// error object locally and uses only the inherited DbConnection.
    /// </summary>
    public class TevEnrvSummaryRepository : BaseRepository<ErrorModelcs>, ITevEnrvSummaryRepository
    {
        /// <summary>
        /// Fetches rows filtered by region code and AcntrCode from ACNTR_DATA. The returned model
        /// carries either Error or tevEnrvSummaryAnctrDatas: a procedure message or an empty cursor
        /// sets only Error, and a non-empty cursor sets only the list.
        /// </summary>
        public TevEnrvSummaryAnctrDataList TevEnrvSummaryAnctrDataList(TevEnrvSummaryAnctrDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs ec = new ErrorModelcs();
                TevEnrvSummaryAnctrDataList tevEnrvSummaryAnctrDataList = new TevEnrvSummaryAnctrDataList();
                List<TevEnrvSummaryAnctrData> tevEnrvSummaryAnctrDataLi = null;

                var oracleDynamicParam = new OracleDynamicParameters();
                oracleDynamicParam.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // P_DATA is a ref cursor output that becomes the single result set read from the
                // grid below. MSG is given a size of 500 because a Varchar2 output needs a buffer
                // length for the returned text.
                oracleDynamicParam.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleDynamicParam.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedureName = "CP_TEV_ENRV_SMRY.ACNTR_DATA";
                // The using declaration disposes the grid reader when the method returns, after
                // the cursor has been read into a list.
                using var result = DbConnection.QueryMultiple(procedureName, oracleDynamicParam, commandType: System.Data.CommandType.StoredProcedure);

                // Any non-null MSG is treated as failure whatever its text, and the cursor is then
                // never read. So a procedure that returns rows together with a message still
                // yields only the error.
                var responseStatus = oracleDynamicParam.Get<string>("@MSG");
                if (responseStatus != null)
                {
                    ec.Status_Message = responseStatus;
                    tevEnrvSummaryAnctrDataList.Error = ec;
                }
                else
                {
                    // Passing true buffers every row in memory before ToList. Columns are mapped
                    // onto TevEnrvSummaryAnctrData properties by name, so renaming a column in the
                    // procedure silently leaves the matching property unset.
                    tevEnrvSummaryAnctrDataLi = result.Read<TevEnrvSummaryAnctrData>(true).ToList();

                    // The empty case reuses the same ErrorModelcs with a fixed "No Data Found"
                    // text. Callers cannot tell it apart from a procedure message except by that
                    // text.
                    if (tevEnrvSummaryAnctrDataLi.Count == 0)
                    {
                        ec.Status_Message = "No Data Found";
                        tevEnrvSummaryAnctrDataList.Error = ec;
                    }
                    else
                    {
                        tevEnrvSummaryAnctrDataList.tevEnrvSummaryAnctrDatas = tevEnrvSummaryAnctrDataLi;
                    }
                }

                return tevEnrvSummaryAnctrDataList;
            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace. Oracle errors, mapping
                // errors or a null inputParameter reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Calls BIND_SMRY with a fleet number bound as Double and a from/to date range. The dates
        /// are passed as Varchar2 text exactly as received, so their format must be one the
        /// procedure accepts. The result follows the same error-or-list rule as the other list
        /// methods.
        /// </summary>
        public TevEnrvSummaryBindDataList TevEnrvSummaryBindSmDataList(TevEnrvSummaryBindDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs ec = new ErrorModelcs();
                TevEnrvSummaryBindDataList tevEnrvSummaryBindDataList = new TevEnrvSummaryBindDataList();
                List<TevEnrvSummaryBindData> tevEnrvSummaryBindDataLi = null;

                var oracleDynamicParam = new OracleDynamicParameters();
                oracleDynamicParam.Add(":V_FLTNO", inputParameter.FltNo, OracleMappingType.Double, ParameterDirection.Input);
                oracleDynamicParam.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleDynamicParam.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedureName = "CP_TEV_ENRV_SMRY.BIND_SMRY";
                using var result = DbConnection.QueryMultiple(procedureName, oracleDynamicParam, commandType: System.Data.CommandType.StoredProcedure);

                // As in the other list methods, a message from the procedure short-circuits
                // reading of the cursor.
                var responseStatus = oracleDynamicParam.Get<string>("@MSG");
                if (responseStatus != null)
                {
                    ec.Status_Message = responseStatus;
                    tevEnrvSummaryBindDataList.Error = ec;
                }
                else
                {
                    // Rows are buffered and mapped by column name onto TevEnrvSummaryBindData.
                    tevEnrvSummaryBindDataLi = result.Read<TevEnrvSummaryBindData>(true).ToList();

                    // Zero rows is reported through Error, leaving tevEnrvSummaryBindDatas
                    // unassigned.
                    if (tevEnrvSummaryBindDataLi.Count == 0)
                    {
                        ec.Status_Message = "No Data Found";
                        tevEnrvSummaryBindDataList.Error = ec;
                    }
                    else
                    {
                        tevEnrvSummaryBindDataList.tevEnrvSummaryBindDatas = tevEnrvSummaryBindDataLi;
                    }
                }

                return tevEnrvSummaryBindDataList;
            }
            catch (Exception)
            {
                // Exceptions are rethrown without wrapping or logging.
                throw;
            }
        }

        /// <summary>
        /// Fetches rows for one branch code from BRN_DATA. It follows the same MSG check, cursor
        /// read and "No Data Found" handling as the other list methods.
        /// </summary>
        public TevEnrvSummaryBranchDataList TevEnrvSummaryBranchDataList(TevEnrvSummaryBranchDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs ec = new ErrorModelcs();
                TevEnrvSummaryBranchDataList tevEnrvSummaryBranchDataList = new TevEnrvSummaryBranchDataList();
                List<TevEnrvSummaryBranchData> tevEnrvSummaryBranchDataLi = null;

                var oracleDynamicParam = new OracleDynamicParameters();
                oracleDynamicParam.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleDynamicParam.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedureName = "CP_TEV_ENRV_SMRY.BRN_DATA";
                using var result = DbConnection.QueryMultiple(procedureName, oracleDynamicParam, commandType: System.Data.CommandType.StoredProcedure);

                // A non-null MSG means the branch query failed or was rejected, and the cursor is
                // left unread.
                var responseStatus = oracleDynamicParam.Get<string>("@MSG");
                if (responseStatus != null)
                {
                    ec.Status_Message = responseStatus;
                    tevEnrvSummaryBranchDataList.Error = ec;
                }
                else
                {
                    tevEnrvSummaryBranchDataLi = result.Read<TevEnrvSummaryBranchData>(true).ToList();

                    // When the branch has no rows, the caller gets Error set and no list.
                    if (tevEnrvSummaryBranchDataLi.Count == 0)
                    {
                        ec.Status_Message = "No Data Found";
                        tevEnrvSummaryBranchDataList.Error = ec;
                    }
                    else
                    {
                        tevEnrvSummaryBranchDataList.tevEnrvSummaryBranchDatas = tevEnrvSummaryBranchDataLi;
                    }
                }

                return tevEnrvSummaryBranchDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls BIND_DATA, passing only the FleetNo property bound as Double. It returns the
        /// error-or-list model shared by the other list methods.
        /// </summary>
        public TevEnrvSummaryDataList TevEnrvSummaryDataList(TevEnrvSummaryDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs ec = new ErrorModelcs();
                TevEnrvSummaryDataList tevEnrvSummaryDataList = new TevEnrvSummaryDataList();
                List<TevEnrvSummaryData> tevEnrvSummaryDataLi = null;

                var oracleDynamicParam = new OracleDynamicParameters();
                oracleDynamicParam.Add(":V_FLTNO", inputParameter.FleetNo, OracleMappingType.Double, ParameterDirection.Input);
                oracleDynamicParam.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleDynamicParam.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedureName = "CP_TEV_ENRV_SMRY.BIND_DATA";
                using var result = DbConnection.QueryMultiple(procedureName, oracleDynamicParam, commandType: System.Data.CommandType.StoredProcedure);

                var responseStatus = oracleDynamicParam.Get<string>("@MSG");
                // The same message-first check applies: no rows are read when MSG is set.
                if (responseStatus != null)
                {
                    ec.Status_Message = responseStatus;
                    tevEnrvSummaryDataList.Error = ec;
                }
                else
                {
                    tevEnrvSummaryDataLi = result.Read<TevEnrvSummaryData>(true).ToList();

                    // An empty cursor becomes the fixed "No Data Found" error rather than an empty
                    // list.
                    if (tevEnrvSummaryDataLi.Count == 0)
                    {
                        ec.Status_Message = "No Data Found";
                        tevEnrvSummaryDataList.Error = ec;
                    }
                    else
                    {
                        tevEnrvSummaryDataList.tevEnrvSummaryDatas = tevEnrvSummaryDataLi;
                    }
                }

                return tevEnrvSummaryDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Asks GET_REFNO for a value for a branch and flag. There is no cursor, so the answer
        /// arrives in the PCKUP_STNO output parameter. The single ErrorModelcs returned carries
        /// either the message in Status_Message or that value in Status_Code, never both.
        /// </summary>
        public ErrorModelcs TevEnrvSummaryGetRefNo(TevEnrvSummaryGetRefNoRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs ec = new ErrorModelcs();
                var oracleDynamicParam = new OracleDynamicParameters();
                oracleDynamicParam.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":V_FLG", inputParameter.Flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                // PCKUP_STNO is a scalar Varchar2 output with a 500-character buffer, not a ref
                // cursor.
                oracleDynamicParam.Add(":PCKUP_STNO", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                oracleDynamicParam.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedureName = "CP_TEV_ENRV_SMRY.GET_REFNO";
                // The grid reader is opened but never read, because GET_REFNO returns nothing
                // through a cursor. Only the output parameters are used after execution.
                using var result = DbConnection.QueryMultiple(procedureName, oracleDynamicParam, commandType: System.Data.CommandType.StoredProcedure);

                var responseStatus = oracleDynamicParam.Get<string>("@MSG");
                // Both outputs are read before the branch, but pickedNo is only kept when MSG is
                // null.
                var pickedNo = oracleDynamicParam.Get<string>("@PCKUP_STNO");

                if (responseStatus != null)
                {
                    ec.Status_Message = responseStatus;
                }
                else
                {
                    // The value goes into Status_Code, so callers must read the reference number
                    // from that field on success. If the procedure leaves PCKUP_STNO empty,
                    // Status_Code is null and Status_Message is also unset.
                    ec.Status_Code = pickedNo;
                }

                return ec;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches rows for a region code from REGN_DATA. It uses the same MSG check, buffered
        /// cursor read and empty-list error as the other list methods.
        /// </summary>
        public TevEnrvSummaryRegionDataList TevEnrvSummaryRegionDataList(TevEnrvSummaryRegionDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs ec = new ErrorModelcs();
                TevEnrvSummaryRegionDataList tevEnrvSummaryRegionDataList = new TevEnrvSummaryRegionDataList();
                List<TevEnrvSummaryRegionData> tevEnrvSummaryRegionDataLi = null;

                var oracleDynamicParam = new OracleDynamicParameters();
                oracleDynamicParam.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleDynamicParam.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedureName = "CP_TEV_ENRV_SMRY.REGN_DATA";
                using var result = DbConnection.QueryMultiple(procedureName, oracleDynamicParam, commandType: System.Data.CommandType.StoredProcedure);

                // A non-null MSG from the region procedure is returned as the error, and no rows
                // are read.
                var responseStatus = oracleDynamicParam.Get<string>("@MSG");
                if (responseStatus != null)
                {
                    ec.Status_Message = responseStatus;
                    tevEnrvSummaryRegionDataList.Error = ec;
                }
                else
                {
                    tevEnrvSummaryRegionDataLi = result.Read<TevEnrvSummaryRegionData>(true).ToList();

                    // When no region rows come back, the model carries only the "No Data Found"
                    // error.
                    if (tevEnrvSummaryRegionDataLi.Count == 0)
                    {
                        ec.Status_Message = "No Data Found";
                        tevEnrvSummaryRegionDataList.Error = ec;
                    }
                    else
                    {
                        tevEnrvSummaryRegionDataList.tevEnrvSummaryRegionDatas = tevEnrvSummaryRegionDataLi;
                    }
                }

                return tevEnrvSummaryRegionDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Submits a batch of rows to BTN_SUBMIT. The row list is split into four parallel arrays,
        /// so index i in each array belongs to row i. The batch is sent alongside the scalar
        /// summary number, date, branch and login details.
        /// </summary>
        public ErrorModelcs TevEnrvSummarySaveData(TevEnrvSummarySaveDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs ec = new ErrorModelcs();

                var oracleDynamicParam = new OracleDynamicParameters();
                string[] voucherType = null;
                double[] fleetNo = null;
                double[] voucherNo = null;
                string[] refId = null;
                // A null or empty row list leaves all four arrays null, and they are still bound,
                // so the procedure receives empty collections.
                if (inputParameter.tevEnrvSummarySaveDatas != null && inputParameter.tevEnrvSummarySaveDatas.Count > 0)
                {
                    // For example, two rows with VoucherType "A" and "B", FltNo 5 and 7, VoucherNo
                    // 10 and 11, and RefId "R1" and "R2" become ["A","B"], [5,7], [10,11] and
                    // ["R1","R2"]. Because each Select walks the list in the same order, the
                    // positions stay aligned.
                    voucherType = inputParameter.tevEnrvSummarySaveDatas.Select(s => s.VoucherType).ToArray();
                    fleetNo = inputParameter.tevEnrvSummarySaveDatas.Select(s => s.FltNo).ToArray();
                    voucherNo = inputParameter.tevEnrvSummarySaveDatas.Select(s => s.VoucherNo).ToArray();
                    refId = inputParameter.tevEnrvSummarySaveDatas.Select(s => s.RefId).ToArray();
                }

                // Each array is bound as a PL/SQL associative array, so the procedure receives one
                // collection per column instead of being called once per row.
                oracleDynamicParam.Add(":V_VOUTYP", voucherType, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParam.Add(":V_SMRYNO", inputParameter.SummaryNo, OracleMappingType.Double, ParameterDirection.Input);
                oracleDynamicParam.Add(":V_SMRYDT", inputParameter.SummaryDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":V_FLTNO", fleetNo, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParam.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":V_VOUNO", voucherNo, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParam.Add(":V_RFID", refId, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParam.Add(":LGNUSR", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParam.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedureName = "CP_TEV_ENRV_SMRY.BTN_SUBMIT";
                // No result set is expected; the call is made only for its effect and the MSG
                // output.
                using var result = DbConnection.QueryMultiple(procedureName, oracleDynamicParam, commandType: System.Data.CommandType.StoredProcedure);

                var responseStatus = oracleDynamicParam.Get<string>("@MSG");
                // Success returns an ErrorModelcs with neither field set. Callers detect failure
                // only by a non-null Status_Message.
                if (responseStatus != null)
                {
                    ec.Status_Message = responseStatus;
                }

                return ec;
            }
            catch (Exception)
            {
                // Database failures during submission propagate unchanged to the caller.
                throw;
            }
        }
    }
}
