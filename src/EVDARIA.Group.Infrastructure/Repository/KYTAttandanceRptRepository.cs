/*
 * Runs two Oracle stored procedures in the CP_KYTATTNDCE_RPT package over the DbConnection
 * inherited from BaseRepository, and wraps their cursor rows in result objects that carry a
 * status. Both methods follow the same path: bind the inputs as Varchar2, bind a ref cursor and an
 * error-message output, execute with QueryMultiple, then check the error output before touching
 * the cursor. A non-null error message gives status "202" with no rows, an empty cursor gives
 * "201", and otherwise the result is "200" with the rows attached. The branch lookup takes only
 * the account code, while the report also takes a branch and a date range.
 */
using EVDARIA.Group.Common.RequestModel.KYTAttandanceRptRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.RequestViewModel;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KYTAttandanceRptDataVM;
using Dapper.Oracle;


namespace EVDARIA.Group.Infrastructure.Repository
{
    public class KYTAttandanceRptRepository : BaseRepository<KYTAttandanceRptDataVM>, IKYTAttandanceRptRepository
    {
        public KYTAttandanceRptShowDataList GetKYTAttandanceReport(KYTAttandanceRptShow kYTAttandanceRptShow)
        {
            try
            {

                ErrorModelcs error = new ErrorModelcs();
                KYTAttandanceRptShowDataList KYTAttandanceRptShowDataListdata = new KYTAttandanceRptShowDataList();
                List<KYTAttandanceRptShowData> KYTAttandanceRptShowDatas = null;
                var param = new OracleDynamicParameters();
                param.Add(":FLTBRN",kYTAttandanceRptShow.FLTBRN,OracleMappingType.Varchar2,ParameterDirection.Input);
                 param.Add(":ACNTRCD", kYTAttandanceRptShow.ACNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The dates go to the procedure as strings, so their format is whatever the
                // procedure expects; nothing here parses or checks them.
                param.Add(":FDATE", kYTAttandanceRptShow.FDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":TDATE", kYTAttandanceRptShow.TDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                // This output receives the cursor that QueryMultiple exposes as the result set
                // read below.
                param.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The 500-character size sets the buffer for the message the procedure writes
                // back.
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);

                string query = "CP_KYTATTNDCE_RPT.BTNSHOW";


                var queryResult = DbConnection.QueryMultiple(query, param, commandType: CommandType.StoredProcedure);
                // The output is read straight after execution; any non-null message counts as
                // failure, and in that case the cursor is never read.
                string errmsg = param.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    error.Status_Message = errmsg;
                    error.Status_Code = "202";
                    KYTAttandanceRptShowDataListdata.Error = error;
                }
                else
                {
                     // Read takes the first result set, which is the RPT_CUR cursor, and ToList
                     // materializes all rows.
                     KYTAttandanceRptShowDatas = queryResult.Read<KYTAttandanceRptShowData>().ToList();

                    // With no rows the data list on the result is left unset rather than empty, so
                    // callers should go by Status_Code.
                    if (KYTAttandanceRptShowDatas.Count == 0)
                    {
                        error.Status_Message = "No Data Found !";
                        error.Status_Code = "201";
                    }
                    else
                    {
                        error.Status_Message = "SUCCESS";
                        error.Status_Code = "200";
                        KYTAttandanceRptShowDataListdata.kYTAttandanceRptShowDatas = KYTAttandanceRptShowDatas;
                    }
                    KYTAttandanceRptShowDataListdata.Error = error;
                }

                // Error is assigned on every path that reaches this return.
                return KYTAttandanceRptShowDataListdata;


            }
            catch (System.Exception)
            {
                // Rethrows the exception unchanged, keeping its stack trace; nothing is logged or
                // mapped here.
                throw;
            }
        }

        public LYTAttandanceRptFleetBrnDataList GetKYTAttandanceFleetBranches(LYTAttandanceRptFleetBrn lYTAttandanceRptFleetBrn)
        {
            try
            {

                ErrorModelcs error = new ErrorModelcs();
                LYTAttandanceRptFleetBrnDataList LYTAttandanceRptFleetBrnDataListdata = new LYTAttandanceRptFleetBrnDataList();
                List<LYTAttandanceRptFleetBrnData> LYTAttandanceRptFleetBrnDatas = null;
               
                var param = new OracleDynamicParameters();
                param.Add(":ACNTRCD", lYTAttandanceRptFleetBrn.ACNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
               
                param.Add(":FLTBRN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                param.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);

                string query = "CP_KYTATTNDCE_RPT.GET_FLTBRN";


                // Same call sequence as the report method, but the cursor here is FLTBRN_CUR.
                var queryResult = DbConnection.QueryMultiple(query, param, commandType: CommandType.StoredProcedure);
                string errmsg = param.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    error.Status_Message = errmsg;
                    error.Status_Code = "202";
                    LYTAttandanceRptFleetBrnDataListdata.Error = error;
                }
                else
                {
                    LYTAttandanceRptFleetBrnDatas = queryResult.Read<LYTAttandanceRptFleetBrnData>().ToList();

                    // As in the report, an empty cursor leaves the branch list unset and only sets
                    // status "201".
                    if (LYTAttandanceRptFleetBrnDatas.Count == 0)
                    {
                        error.Status_Message = "No Data Found !";
                        error.Status_Code = "201";
                    }
                    else
                    {
                        error.Status_Message = "SUCCESS";
                        error.Status_Code = "200";
                        LYTAttandanceRptFleetBrnDataListdata.lYTAttandanceRptFleetBrnDatas = LYTAttandanceRptFleetBrnDatas;
                    }
                    LYTAttandanceRptFleetBrnDataListdata.Error = error;
                }

                return LYTAttandanceRptFleetBrnDataListdata;


            }
            catch (System.Exception )
            {
                // Rethrows unchanged, as in the report method.
                throw;
            }
        }
    }
}
