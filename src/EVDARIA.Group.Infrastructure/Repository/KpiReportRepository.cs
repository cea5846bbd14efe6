/*
 * Wraps five stored procedures of the Oracle package CP_KPI_REPORTS. Each method builds its own
 * OracleDynamicParameters, runs its procedure through the inherited DbConnection and maps the
 * outputs into a response model. Every method follows one rule: the MSG output is checked first,
 * and a non-null value means failure, so only an ErrorModelcs is filled and no ref cursor is read.
 * On success the cursors are read in the order their output parameters were added, P_DATA before
 * R_DATA. KpiReportProcess returns only the message.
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
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportBranchCodeVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportDrpCustVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportLoadDataListVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KpiReportViewDataVM;
namespace EVDARIA.Group.Infrastructure.Repository
{
    public class KpiReportRepository : BaseRepository<ErrorModelcs>, IKpiReportRepository
    {
        /// <summary>
        /// Returns two lists for a branch, customer and date range: P_DATA rows mapped to
        /// KpiReportBranchCodePData and R_DATA rows mapped to KpiReportBranchCodeRData. When MSG is
        /// set, neither list property is assigned and only Error carries the message.
        /// </summary>
        public KpiReportBranchCodeList KpiReportBranchCodeList(KpiReportBranchCodeRequestVM inputParameter)
        {
            try
            {
                KpiReportBranchCodeList kpiReportBranchCodeList = new KpiReportBranchCodeList();
                List<KpiReportBranchCodePData> pdata = null;
                List<KpiReportBranchCodeRData> rdata = null;
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The two cursors come back as separate result sets, and the order in which they
                // are added here fixes the order of the Read calls below.
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":R_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // This is a 500-character buffer for the procedure's message, and it is read back
                // only after QueryMultiple has executed the procedure.
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var reader = DbConnection.QueryMultiple("CP_KPI_REPORTS.BRN_CD", parameters, commandType: CommandType.StoredProcedure);
                // Output values are available as soon as the call returns, before any result set
                // is consumed. That is what lets this check decide whether the cursors are read at
                // all.
                string errmsg = parameters.Get<string>("@MSG");
                if (errmsg != null)
                {
                    errorModelcs.Status_Message = errmsg;
                    kpiReportBranchCodeList.Error = errorModelcs;
                }
                else
                {
                    // With buffered set to true, each call turns the whole cursor into a list
                    // before moving on. GridReader hands out result sets strictly in sequence, so
                    // swapping these two lines would map the P_DATA rows onto
                    // KpiReportBranchCodeRData.
                    pdata = reader.Read<KpiReportBranchCodePData>(true).ToList();
                    rdata = reader.Read<KpiReportBranchCodeRData>(true).ToList();
                    kpiReportBranchCodeList.kpiReportBranchCodePDatas = pdata;
                    kpiReportBranchCodeList.kpiReportBranchCodeRDatas = rdata;
                }
                return kpiReportBranchCodeList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Fills KpiReportDrpCust rows for a customer code and branch from the single P_DATA
        /// cursor. When MSG is set, the list property is left unassigned and Error holds the
        /// message.
        /// </summary>
        public KpiReportDrpCustList KpiReportDrpCustList(KpiReportDrpCustRequestVM inputParameter)
        {
            try
            {
                KpiReportDrpCustList kpiReportDrpCustList = new KpiReportDrpCustList();
                List<KpiReportDrpCust> pdata = null;
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_CCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                // The procedure runs here, and MSG is readable right after this call, before
                // P_DATA is touched.
                var reader = DbConnection.QueryMultiple("CP_KPI_REPORTS.DRP_CUST", parameters, commandType: CommandType.StoredProcedure);
                string errmsg = parameters.Get<string>("@MSG");
                if (errmsg != null)
                {
                    errorModelcs.Status_Message = errmsg;
                    kpiReportDrpCustList.Error = errorModelcs;
                }
                else
                {
                    pdata = reader.Read<KpiReportDrpCust>(true).ToList();
                    kpiReportDrpCustList.kpiReportDrpCusts = pdata;

                }
                return kpiReportDrpCustList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Lists KpiReportLoadData rows for a role type and login branch. It uses the same
        /// single-cursor pattern as KpiReportDrpCustList, so on a MSG error the list is not
        /// assigned.
        /// </summary>
        public KpiReportLoadDataList KpiReportLoadDataList(KpiReportLoadDataListRequestVM inputParameter)
        {
            try
            {
                KpiReportLoadDataList kpiReportLoadDataList = new KpiReportLoadDataList();
                List<KpiReportLoadData> pdata = null;
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":ROLE_TYP", inputParameter.RoleType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var reader = DbConnection.QueryMultiple("CP_KPI_REPORTS.LOAD_DATA", parameters, commandType: CommandType.StoredProcedure);
                string errmsg = parameters.Get<string>("@MSG");
                if (errmsg != null)
                {
                    errorModelcs.Status_Message = errmsg;
                    kpiReportLoadDataList.Error = errorModelcs;
                }
                else
                {
                    // The one cursor is fully buffered into a list. If P_DATA yields no rows, the
                    // result is an empty list rather than null.
                    pdata = reader.Read<KpiReportLoadData>(true).ToList();
                    kpiReportLoadDataList.kpiReportLoadDatas = pdata;

                }
                return kpiReportLoadDataList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs BTN_PROCESS for a from-date and defines no cursor parameter. The caller always gets
        /// a new ErrorModelcs, and its Status_Message is assigned only when the procedure returns a
        /// non-null MSG.
        /// </summary>
        public ErrorModelcs KpiReportProcess(KpiReportProcessRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                string errmsg;
                // No result set is read here: the reader only executes the procedure, and it is
                // disposed as soon as MSG has been fetched.
                using (var reader = DbConnection.QueryMultiple("CP_KPI_REPORTS.BTN_PROCESS", parameters, commandType: CommandType.StoredProcedure))
                {
                    errmsg = parameters.Get<string>("@MSG");
                }
                if (errmsg != null)
                {
                    errorModelcs.Status_Message = errmsg;
                }
                return errorModelcs;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Takes the same request type, the same four inputs and the same two-cursor layout as
        /// KpiReportBranchCodeList. It runs BTN_VIEW instead and maps the cursors to
        /// KpiReportViewDataP and KpiReportViewDataR.
        /// </summary>
        public KpiReportViewDataList KpiReportViewDataList(KpiReportBranchCodeRequestVM inputParameter)
        {
            try
            {
                KpiReportViewDataList kpiReportViewDataList = new KpiReportViewDataList();
                List<KpiReportViewDataP> pdata = null;
                List<KpiReportViewDataR> rdata = null;
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":R_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var reader = DbConnection.QueryMultiple("CP_KPI_REPORTS.BTN_VIEW", parameters, commandType: CommandType.StoredProcedure);
                string errmsg = parameters.Get<string>("@MSG");
                if (errmsg != null)
                {
                    errorModelcs.Status_Message = errmsg;
                    kpiReportViewDataList.Error = errorModelcs;
                }
                else
                {
                    // The read order has to follow P_DATA and then R_DATA, as they were added
                    // above. Both calls are buffered, so each list is complete before the next
                    // cursor is read.
                    pdata = reader.Read<KpiReportViewDataP>(true).ToList();
                    rdata = reader.Read<KpiReportViewDataR>(true).ToList();
                    kpiReportViewDataList.kpiReportViewDataPs = pdata;
                    kpiReportViewDataList.kpiReportViewDataRs = rdata;
                }
                return kpiReportViewDataList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
