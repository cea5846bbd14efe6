/*
 * Wraps the stored procedures of the Oracle package cp_srs_work_order_creation in a repository for
 * work-order creation. Six lookup methods fetch battery, item, job, lorry, tyre and vendor data,
 * and one method saves a work order with its line rows. Every method builds an
 * OracleDynamicParameters set, runs the procedure through the inherited
 * DbConnection.QueryMultiple, reads the ERRMSG output and fills a result object whose Error holds
 * a status code and message. The lookups treat a null ERRMSG as success ("200", "SUCCESS") and any
 * other value as a failure ("202" with that text), and they read ref cursors only on success. The
 * save method instead looks for the phrase "RECORD SAVED" in ERRMSG, and the methods share no
 * state beyond the inherited connection.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Common.RequestModel.SRSWorkOrderCreationRequestVM;
using EVDARIA.Group.Common.ResponseModel;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Each public method maps to one procedure of the package and returns a nested type of
    /// SRSWorkOrderCreationDataVM, the same view model given to BaseRepository.
    /// </summary>
    public class SRSWorkOrderCreationRepository : BaseRepository<SRSWorkOrderCreationDataVM>, ISRSWorkOrderCreationRepository
    {
        /// <summary>
        /// Looks up a battery number for an item code through GET_BAT_NO, which answers through
        /// scalar output parameters rather than a cursor. BAT_NO is copied onto the result only on
        /// success; on failure only Error carries meaning. Exceptions from the database call reach
        /// the caller unchanged, because the catch block only rethrows.
        /// </summary>
        public SRSWorkOrderCreationDataVM.SWOCBatteryData GetSRSWorkOrderBatteryData(SWOCBattaryNos sWOCBattaryNos)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRSWorkOrderCreationDataVM.SWOCBatteryData sWOCBatteryData = new SRSWorkOrderCreationDataVM.SWOCBatteryData();

                var param = new OracleDynamicParameters();

                param.Add(":ITMCD", sWOCBattaryNos.ITMCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                // Outputs are registered with no value and hold what the procedure wrote once it
                // has run. ERRMSG is given a 500-character buffer, since a Varchar2 output needs a
                // length.
                param.Add(":BAT_NO", null, OracleMappingType.Int32, System.Data.ParameterDirection.Output);
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                string sql = "cp_srs_work_order_creation.GET_BAT_NO";

                // The procedure executes here, and output parameters are filled only after
                // execution, so every Get below must follow this call.
                var multi = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);

                int BAT_NO = param.Get<int>("@BAT_NO");
                string ERRMSG = param.Get<string>("@ERRMSG");

                // A null ERRMSG is the success signal. Any non-null text counts as failure and is
                // passed through as the message with status "202".
                if (ERRMSG != null)
                {
                    errorModelcs.Status_Message = ERRMSG;
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                    sWOCBatteryData.BAT_NO = BAT_NO;
                }

                sWOCBatteryData.Error = errorModelcs;

                return sWOCBatteryData;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches item detail rows for a serial number and job code through GET_ITEM_DTL, which
        /// returns its rows in the DTL_CUR ref cursor. On failure sWOCItemDatas is never assigned,
        /// so callers should check Error.Status_Code before using the list.
        /// </summary>
        public SRSWorkOrderCreationDataVM.SWOCItemDataList GetSRSWorkOrderItemData(SWOCItemDetail sWOCItemDetail)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRSWorkOrderCreationDataVM.SWOCItemDataList sWOCItemDataList = new SRSWorkOrderCreationDataVM.SWOCItemDataList();
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCItemData> sWOCItemDatas = null;

                var param = new OracleDynamicParameters();

                param.Add(":SRNO", sWOCItemDetail.SRNO, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":JOBCD", sWOCItemDetail.JOBCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                // A RefCursor output is how the procedure hands back a result set. QueryMultiple
                // exposes each such cursor as one grid for Read to consume.
                param.Add(":DTL_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                string sql = "CP_SRS_WORK_ORDER_CREATION.GET_ITEM_DTL";

                var multi = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);

                string ERRMSG = param.Get<string>("@ERRMSG");

                if (ERRMSG != null)
                {
                    errorModelcs.Status_Message = ERRMSG;
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    // The cursor grid is materialized only when ERRMSG is null. On failure it is
                    // never read.
                    sWOCItemDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCItemData>().ToList();
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                    sWOCItemDataList.sWOCItemDatas = sWOCItemDatas;
                }

                sWOCItemDataList.Error = errorModelcs;

                return sWOCItemDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists jobs for a login branch through GET_JOBDTL. It follows the same contract as the
        /// item lookup: rows come from DTL_CUR and are read only when ERRMSG is null.
        /// </summary>
        public SRSWorkOrderCreationDataVM.SWOCJobDataList GetSRSWorkOrderJobData(SWOCJobDetail sWOCJobDetail)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRSWorkOrderCreationDataVM.SWOCJobDataList sWOCJobDataList = new SRSWorkOrderCreationDataVM.SWOCJobDataList();
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCJobData> sWOCJobDatas = null;

                var param = new OracleDynamicParameters();

                param.Add(":LGNBRN", sWOCJobDetail.LGNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                param.Add(":DTL_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                string sql = "CP_SRS_WORK_ORDER_CREATION.GET_JOBDTL";

                var multi = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);

                string ERRMSG = param.Get<string>("@ERRMSG");

                if (ERRMSG != null)
                {
                    errorModelcs.Status_Message = ERRMSG;
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    // ToList buffers every row of the cursor, so the returned list holds the whole
                    // result set in memory.
                    sWOCJobDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCJobData>().ToList();
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                    sWOCJobDataList.sWOCJobDatas = sWOCJobDatas;
                }

                sWOCJobDataList.Error = errorModelcs;

                return sWOCJobDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches three related lists for a lorry number in a login branch through GET_LRYDTL,
        /// with one list per ref cursor. Success fills all three lists, and failure fills none.
        /// </summary>
        public SRSWorkOrderCreationDataVM.SWOCLorryDataList GetSRSWorkOrderLorryData(SWOCLorryDetail sWOCLorryDetail)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRSWorkOrderCreationDataVM.SWOCLorryDataList sWOCLorryDataList = new SRSWorkOrderCreationDataVM.SWOCLorryDataList();
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCLorryMData> sWOCLorryMDatas = null;
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCLorryVData> sWOCLorryVDatas = null;
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCLorrySData> sWOCLorrySDatas = null;

                var param = new OracleDynamicParameters();

                param.Add(":LGNBRN", sWOCLorryDetail.LGNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":LRYNO", sWOCLorryDetail.LRYNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                // The cursors are declared in the order MECNAME_CUR, VEH_CUR, SUP_CUR. The Read
                // calls below consume grids in that same sequence, so both sides must change
                // together.
                param.Add(":MECNAME_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":VEH_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":SUP_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                string sql = "CP_SRS_WORK_ORDER_CREATION.GET_LRYDTL";

                var multi = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);

                string ERRMSG = param.Get<string>("@ERRMSG");

                if (ERRMSG != null)
                {
                    errorModelcs.Status_Message = ERRMSG;
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    // Grids are read strictly in order: the first Read takes MECNAME_CUR into the
                    // M list, the second VEH_CUR into the V list, and the third SUP_CUR into the S
                    // list. Each grid can be read only once, and skipping or reordering a Read
                    // would map rows onto the wrong type.
                    sWOCLorryMDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCLorryMData>().ToList();
                    sWOCLorryVDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCLorryVData>().ToList();
                    sWOCLorrySDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCLorrySData>().ToList();
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                    sWOCLorryDataList.sWOCLorryMDatas = sWOCLorryMDatas;
                    sWOCLorryDataList.sWOCLorryVDatas = sWOCLorryVDatas;
                    sWOCLorryDataList.sWOCLorrySDatas = sWOCLorrySDatas;
                }

                sWOCLorryDataList.Error = errorModelcs;

                return sWOCLorryDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches tyre lookup data for a branch, item group and item code through GET_TYREDTL,
        /// which returns four ref cursors plus a scalar total, TOTAMT. TOTAMT is read right after
        /// the call whatever ERRMSG holds, but it is copied onto the result only on success.
        /// </summary>
        public SRSWorkOrderCreationDataVM.SWOCTyreDataList GetSRSWorkOrderTyreData(SWOCTyreDetail sWOCTyreDetail)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRSWorkOrderCreationDataVM.SWOCTyreDataList sWOCTyreDataList = new SRSWorkOrderCreationDataVM.SWOCTyreDataList();
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCTyreBRNData> sWOCTyreBRNDatas = null;
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCTyreMDLData> sWOCTyreMDLDatas = null;
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCTyreTYPData> sWOCTyreTYPDatas = null;
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCTyreDTLData> sWOCTyreDTLDatas = null;

                var param = new OracleDynamicParameters();

                param.Add(":BRNCD", sWOCTyreDetail.BRNCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ITMGRP", sWOCTyreDetail.ITMGRP, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ITMCD", sWOCTyreDetail.ITMCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                // TOTAMT is a scalar Double output that sits alongside the cursors. It comes back
                // through the parameter set with Get, not through a grid.
                param.Add(":TOTAMT", null, OracleMappingType.Double, System.Data.ParameterDirection.Output);
                param.Add(":TYRBRND", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":TYRMDL", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":TYRTYP", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":DTL_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                string sql = "CP_SRS_WORK_ORDER_CREATION.GET_TYREDTL";

                var multi = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);

                double TOTAMT = param.Get<double>("@TOTAMT");
                string ERRMSG = param.Get<string>("@ERRMSG");

                if (ERRMSG != null)
                {
                    errorModelcs.Status_Message = ERRMSG;
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    // The four Reads follow the declaration order TYRBRND, TYRMDL, TYRTYP,
                    // DTL_CUR, so the BRN, MDL, TYP and DTL lists receive those cursors in turn.
                    // Changing the order on either side would swap the lists.
                    sWOCTyreBRNDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCTyreBRNData>().ToList();
                    sWOCTyreMDLDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCTyreMDLData>().ToList();
                    sWOCTyreTYPDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCTyreTYPData>().ToList();
                    sWOCTyreDTLDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCTyreDTLData>().ToList();
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                    sWOCTyreDataList.sWOCTyreBRNDatas = sWOCTyreBRNDatas;
                    sWOCTyreDataList.sWOCTyreMDLDatas = sWOCTyreMDLDatas;
                    sWOCTyreDataList.sWOCTyreTYPDatas = sWOCTyreTYPDatas;
                    sWOCTyreDataList.sWOCTyreDTLDatas = sWOCTyreDTLDatas;
                    sWOCTyreDataList.TOTAMT = TOTAMT;
                }

                sWOCTyreDataList.Error = errorModelcs;

                return sWOCTyreDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches vendor detail rows through GET_VNDR_DTL for a vendor code, lorry number and job
        /// code, plus a V_ADD text value from a scalar output. The rows and V_ADD are copied onto
        /// the result only when ERRMSG is null.
        /// </summary>
        public SRSWorkOrderCreationDataVM.SWOCVendorDataList GetSRSWorkOrderVendorData(SWOCVendorDetail sWOCVendorDetail)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRSWorkOrderCreationDataVM.SWOCVendorDataList sWOCVendorDataList = new SRSWorkOrderCreationDataVM.SWOCVendorDataList();
                System.Collections.Generic.List<SRSWorkOrderCreationDataVM.SWOCVendorData> sWOCVendorDatas = null;

                var param = new OracleDynamicParameters();

                param.Add(":VNDCD", sWOCVendorDetail.VNDCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":LRYNO", sWOCVendorDetail.LRYNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":JOBCD", sWOCVendorDetail.JOBCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                param.Add(":DTL_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // V_ADD is a second Varchar2 output with its own 500-character buffer, separate
                // from ERRMSG.
                param.Add(":V_ADD", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                string sql = "CP_SRS_WORK_ORDER_CREATION.GET_VNDR_DTL";

                var multi = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);

                string V_ADD = param.Get<string>("@V_ADD");
                string ERRMSG = param.Get<string>("@ERRMSG");

                if (ERRMSG != null)
                {
                    errorModelcs.Status_Message = ERRMSG;
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    sWOCVendorDatas = multi.Read<SRSWorkOrderCreationDataVM.SWOCVendorData>().ToList();
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                    sWOCVendorDataList.sWOCVendorDatas = sWOCVendorDatas;
                    sWOCVendorDataList.V_ADD = V_ADD;
                }

                sWOCVendorDataList.Error = errorModelcs;

                return sWOCVendorDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a work order through SAVE_WO. Header fields go in as scalars, and the line rows go
        /// in as parallel PL/SQL associative arrays, one array per column. The method returns the
        /// PKPS_NO and BATVLT outputs together with a status decided from the ERRMSG text.
        /// </summary>
        public SRSWorkOrderCreationDataVM.SWOCSaveDataList SaveSRSWorkOrderCreation(SWOCSave sWOCSave)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRSWorkOrderCreationDataVM.SWOCSaveDataList sWOCSaveDataList = new SRSWorkOrderCreationDataVM.SWOCSaveDataList();

                var param = new OracleDynamicParameters();

                // The first row list is split column by column into arrays, and element i of every
                // array comes from row i of sWOCSaveDatas, so all nine arrays have the same
                // length. For example, rows (ITMCD "A", APPQTY 2) and (ITMCD "B", APPQTY 5) give
                // ITMCD ["A","B"] and APPQTY [2,5].
                string[] LABRFLAG = null;
                string[] ITMCD = null;
                int[] APPQTY = null;
                double[] APPRATE = null;
                int[] SRNO = null;
                double[] APPAMT = null;
                double[] LABAMT = null;
                string[] BATTRYNO = null;
                string[] BATTEXPDT = null;
                // When sWOCSaveDatas is null or empty, these nine arrays stay null and are bound
                // with a null value.
                if (sWOCSave.sWOCSaveDatas != null && sWOCSave.sWOCSaveDatas.Count > 0)
                {
                    LABRFLAG = sWOCSave.sWOCSaveDatas.Select(s => s.LABRFLAG).ToArray();
                    ITMCD = sWOCSave.sWOCSaveDatas.Select(s => s.ITMCD).ToArray();
                    APPQTY = sWOCSave.sWOCSaveDatas.Select(s => s.APPQTY).ToArray();
                    APPRATE = sWOCSave.sWOCSaveDatas.Select(s => s.APPRATE).ToArray();
                    SRNO = sWOCSave.sWOCSaveDatas.Select(s => s.SRNO).ToArray();
                    APPAMT = sWOCSave.sWOCSaveDatas.Select(s => s.APPAMT).ToArray();
                    LABAMT = sWOCSave.sWOCSaveDatas.Select(s => s.LABAMT).ToArray();
                    BATTRYNO = sWOCSave.sWOCSaveDatas.Select(s => s.BATTRYNO).ToArray();
                    BATTEXPDT = sWOCSave.sWOCSaveDatas.Select(s => s.BATTEXPDT).ToArray();
                }
                // The second row list, sWOCSaveData2s, is split the same way into its own nine
                // parallel arrays. Its length does not depend on the first list, so the two array
                // groups may differ in length.
                string[] ITMGRP = null;
                string[] BAT_HDI = null;
                string[] NEWTYRENO = null;
                string[] NEWTYREPOSITION = null;
                string[] OLDTYRENO = null;
                string[] OLDTYREBRAND = null;
                string[] OLDTYREMODEL = null;
                string[] OLDTYRETYPE = null;
                string[] REASON = null;
                // The same rule applies here: with no rows in sWOCSaveData2s, these arrays are
                // bound as null.
                if (sWOCSave.sWOCSaveData2s != null && sWOCSave.sWOCSaveData2s.Count > 0)
                {
                    ITMGRP = sWOCSave.sWOCSaveData2s.Select(s => s.ITMGRP).ToArray();
                    BAT_HDI = sWOCSave.sWOCSaveData2s.Select(s => s.BAT_HDI).ToArray();
                    NEWTYRENO = sWOCSave.sWOCSaveData2s.Select(s => s.NEWTYRENO).ToArray();
                    NEWTYREPOSITION = sWOCSave.sWOCSaveData2s.Select(s => s.NEWTYREPOSITION).ToArray();
                    OLDTYRENO = sWOCSave.sWOCSaveData2s.Select(s => s.OLDTYRENO).ToArray();
                    OLDTYREBRAND = sWOCSave.sWOCSaveData2s.Select(s => s.OLDTYREBRAND).ToArray();
                    OLDTYREMODEL = sWOCSave.sWOCSaveData2s.Select(s => s.OLDTYREMODEL).ToArray();
                    OLDTYRETYPE = sWOCSave.sWOCSaveData2s.Select(s => s.OLDTYRETYPE).ToArray();
                    REASON = sWOCSave.sWOCSaveData2s.Select(s => s.REASON).ToArray();
                }

                // These are the scalar header inputs. JOBDT and WO_DATE are bound as Varchar2, so
                // they reach the procedure in whatever string form the request carries, and DIVCD
                // is the only Int32 scalar.
                param.Add(":LGNBRN", sWOCSave.LGNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":LRYNO", sWOCSave.LRYNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":JOBBRN", sWOCSave.JOBBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":JOBDT", sWOCSave.JOBDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":DIVCD", sWOCSave.DIVCD, OracleMappingType.Int32, System.Data.ParameterDirection.Input);
                param.Add(":WO_DATE", sWOCSave.WO_DATE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":PUSER", sWOCSave.PUSER, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":VNDCD", sWOCSave.VNDCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":MECHANIC", sWOCSave.MECHANIC, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // PLSQLAssociativeArray binds each array as a PL/SQL index-by table. The
                // procedure's matching parameter must therefore be a collection of the element
                // type given for that column: Varchar2, Int32 or Double.
                param.Add(":LABRFLAG", LABRFLAG, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":ITMCD", ITMCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":APPQTY", APPQTY, OracleMappingType.Int32, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":APPRATE", APPRATE, OracleMappingType.Double, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":SRNO", SRNO, OracleMappingType.Int32, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":APPAMT", APPAMT, OracleMappingType.Double, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":LABAMT", LABAMT, OracleMappingType.Double, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":BATTRYNO", BATTRYNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":BATTEXPDT", BATTEXPDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":ITMGRP", ITMGRP, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":BAT_HDI", BAT_HDI, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":NEWTYRENO", NEWTYRENO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":NEWTYREPOSITION", NEWTYREPOSITION, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":OLDTYRENO", OLDTYRENO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":OLDTYREBRAND", OLDTYREBRAND, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":OLDTYREMODEL", OLDTYREMODEL, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":OLDTYRETYPE", OLDTYRETYPE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                param.Add(":REASON", REASON, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                // PKPS_NO gets a 100-character buffer and ERRMSG gets 500, while BATVLT is a
                // scalar Double with no length.
                param.Add(":PKPS_NO", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 100);
                param.Add(":BATVLT", null, OracleMappingType.Double, System.Data.ParameterDirection.Output);
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                string sql = "cp_srs_work_order_creation.SAVE_WO";

                var multi = DbConnection.QueryMultiple(sql, param, commandType: CommandType.StoredProcedure);

                // All three outputs are read after the call. PKPS_NO and BATVLT are copied onto
                // the result before the status check, so they are present even when the status
                // ends up "202".
                string PKPS_NO = param.Get<string>("@PKPS_NO");
                double BATVLT = param.Get<double>("@BATVLT");
                string ERRMSG = param.Get<string>("@ERRMSG");

                sWOCSaveDataList.PKPS_NO = PKPS_NO;
                sWOCSaveDataList.BATVLT = BATVLT;

                // Success is judged from the message text: ERRMSG is upper-cased and searched for
                // "RECORD SAVED". For example, "Record Saved OK" becomes "RECORD SAVED OK", which
                // contains the phrase, so the status is "200". "Record not saved" becomes "RECORD
                // NOT SAVED", which lacks the contiguous phrase, so the status is "202".
                if (!ERRMSG.ToUpper().Contains("RECORD SAVED"))
                {
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    errorModelcs.Status_Code = "200";
                }

                // Unlike the lookup methods, the save always returns the procedure's own text as
                // Status_Message, on success as well as on failure.
                errorModelcs.Status_Message = ERRMSG.ToString();

                sWOCSaveDataList.Error = errorModelcs;

                return sWOCSaveDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
