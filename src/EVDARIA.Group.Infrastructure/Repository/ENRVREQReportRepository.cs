/*
 * Runs two report queries against Oracle stored procedures in the CP_ENRVREQ_RPT package through
 * Dapper and wraps each outcome in a list object that carries a status model. Each method binds
 * filter codes as Varchar2 inputs, adds a ref cursor output and a 500-character ERRMSG output, and
 * executes the call on DbConnection with QueryMultiple. After the call, a non-null error message
 * yields status 202 with the procedure's text. Otherwise the cursor rows are read, giving 201 with
 * no rows attached when the cursor is empty, or 200 with the rows attached.
 */
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.ENRVREQReportRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ENRVREQReportDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Both methods follow the same bind, execute, check-error, read-cursor sequence and differ
    /// only in the procedure, inputs and row type.
    /// </summary>
    public class ENRVREQReportRepository : BaseRepository <ENRVREQReportDataVM> ,IENRVREQReportRepository
    {
        /// <summary>
        /// Returns report rows filtered by branch, region, ACNTRCD and a from/to date pair, taken
        /// from CP_ENRVREQ_RPT.SHOWDATA.
        /// </summary>
        public ENRVREQReportShowDataList GetENREQReport(ENRVREQReportShow eNRVREQReportShow)
        {
            try
            {
                // This status object is attached to the result on every path that returns
                // normally, so callers can always read Error for the code and message.
                ErrorModelcs mLoanMapList = new ErrorModelcs();
                ENRVREQReportShowDataList eNRVREQReportDataList = new ENRVREQReportShowDataList();
                List<ENRVREQReportShowData> eNRVREQReportShowData = null;
                var param = new OracleDynamicParameters();
                param.Add(":BRNCD", eNRVREQReportShow.BRNCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":RGNCD", eNRVREQReportShow.RGNCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ACNTRCD", eNRVREQReportShow.ACNTRCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The dates are bound as Varchar2, so their text reaches the procedure without
                // conversion here, and any parsing happens on the database side.
                param.Add(":FDATE", eNRVREQReportShow.FDATE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":TDATE", eNRVREQReportShow.TDATE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The RPT_CUR ref cursor output is what QueryMultiple exposes as the result set
                // read further down.
                param.Add(":RPT_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // 500 is the buffer size for the returned error text.
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var procedure = "CP_ENRVREQ_RPT.SHOWDATA";
                var data = DbConnection.QueryMultiple(
                   procedure,
                   param,
                   commandType: System.Data.CommandType.StoredProcedure);
                // Output values are read only after the call has run. Any non-null message is
                // treated as a procedure-reported failure, and in that case the cursor is never
                // read.
                var errMsg = param.Get<string>("@ERRMSG");
                if (errMsg != null)
                {
                    mLoanMapList.Status_Message = errMsg;
                    mLoanMapList.Status_Code = "202";
                    eNRVREQReportDataList.Error = mLoanMapList;
                }
                else
                {
                    eNRVREQReportShowData = data.Read<ENRVREQReportShowData>(buffered: true).ToList();
                    // With an empty cursor the status is 201, and the row list property is left as
                    // the constructor set it.
                    if (eNRVREQReportShowData.Count == 0)
                    {
                        mLoanMapList.Status_Message = "No Data Found !";
                        mLoanMapList.Status_Code = "201";
                    }
                    else
                    {
                        mLoanMapList.Status_Message = "SUCCESS";
                        mLoanMapList.Status_Code = "200";
                        eNRVREQReportDataList.eNRVREQReportShowDatas = eNRVREQReportShowData;
                    }
                    eNRVREQReportDataList.Error = mLoanMapList;
                }
                return eNRVREQReportDataList;
            }
            catch (Exception)
            {
                // The bare rethrow keeps the original stack trace, so database and mapping
                // exceptions reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Returns the branch list filtered by region and ACNTRCD from CP_ENRVREQ_RPT.GET_FLTBRN,
        /// read from the BRN_CUR cursor.
        /// </summary>
        public ENRVReportBranchDataList GetENREQReportBranch(ENRVReportBranch eNRVReportBranch)
        {
            try
            {
                ErrorModelcs mLoanMapList = new ErrorModelcs();
                ENRVReportBranchDataList eNRVReportBranchDataList = new ENRVReportBranchDataList();
                List<ENRVReportBranchData> eNRVReportBrances = null;
                var param = new OracleDynamicParameters();
                param.Add(":RGNCD", eNRVReportBranch.RGNCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":ACNTRCD", eNRVReportBranch.ACNTRCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                param.Add(":BRN_CUR", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                var procedure = "CP_ENRVREQ_RPT.GET_FLTBRN";
                var data = DbConnection.QueryMultiple(
                   procedure,
                   param,
                   commandType: System.Data.CommandType.StoredProcedure);
                // This uses the same rule as the report method: a non-null ERRMSG gives status 202
                // and skips reading BRN_CUR.
                var errMsg = param.Get<string>("@ERRMSG");
                if (errMsg != null)
                {
                    mLoanMapList.Status_Message = errMsg;
                    mLoanMapList.Status_Code = "202";
                    eNRVReportBranchDataList.Error = mLoanMapList;
                }
                else
                {
                    eNRVReportBrances = data.Read<ENRVReportBranchData>(buffered: true).ToList();
                    if (eNRVReportBrances.Count == 0)
                    {
                        mLoanMapList.Status_Message = "No Data Found !";
                        mLoanMapList.Status_Code = "201";
                    }
                    else
                    {
                        mLoanMapList.Status_Message = "SUCCESS";
                        mLoanMapList.Status_Code = "200";
                        // Rows are attached only when the cursor returned at least one branch,
                        // which is the 200 case.
                        eNRVReportBranchDataList.eNRVReportBranchDatas = eNRVReportBrances;
                    }
                    eNRVReportBranchDataList.Error = mLoanMapList;
                }
                return eNRVReportBranchDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
