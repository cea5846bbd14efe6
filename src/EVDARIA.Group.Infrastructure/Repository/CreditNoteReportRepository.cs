/*
 * Runs the Oracle stored procedure CP_CREDITNOTE_RPT.BTNSHOW through Dapper and wraps its outcome
 * in a CreditNoteReportShowDataList. The report filters from the request go in as input
 * parameters. Rows come back through a ref cursor, and a message comes back through an output
 * parameter. The result's Error field carries a status code: 202 when the procedure returns a
 * message, 201 when no rows come back, 200 with the rows otherwise.
 */
using Dapper;
using Dapper.Oracle;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.RequestModel.CreditNoteReportRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditNoteReportDataVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Infrastructure.Repository;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class CreditNoteReportRepository : BaseRepository<CreditNoteReportDataVM>, ICreditNoteReportRepository
    {
        public CreditNoteReportShowDataList GetCreditNoteReportShowData(CreditNoteReportShow creditNoteReportShow)
        {
            try
            {

                ErrorModelcs errorModel = new ErrorModelcs();
                var linkedData = new CreditNoteReportShowDataList();

                var result = new List<CreditNoteReportShowData>();
                var dynamicParameters = new OracleDynamicParameters();
                // All seven filters, including both dates, are bound as Varchar2, so the dates
                // reach the procedure as text rather than Oracle DATE values.
                dynamicParameters.Add(":RPTTYP", creditNoteReportShow.RPTTYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":RGNCD", creditNoteReportShow.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":CNTRCD", creditNoteReportShow.CNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":ACNTRCD", creditNoteReportShow.ACNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":BRNCD", creditNoteReportShow.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":FRMDATE", creditNoteReportShow.FRMDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                dynamicParameters.Add(":TODATE", creditNoteReportShow.TODATE, OracleMappingType.Varchar2, ParameterDirection.Input);
        
                // The rows come back through the DTL_CUR ref cursor. ERRMSG is an output sized to
                // 500 characters for the procedure's message text.
                dynamicParameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                dynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var query = "CP_CREDITNOTE_RPT.BTNSHOW";

                using (var reader = DbConnection.QueryMultiple(query, dynamicParameters, commandType: CommandType.StoredProcedure))
                {
                    // Output parameters can be read here because QueryMultiple has already
                    // executed the procedure. Any non-null message returns code 202 at once,
                    // before the cursor is read, and leaves the row list unset.
                    string error = dynamicParameters.Get<string>("@ERRMSG");
                    if (error != null)
                    {
                        errorModel.Status_Message = error;
                        errorModel.Status_Code = "202";
                        linkedData.Error = errorModel;
                        return linkedData;
                    }
                    result = reader.Read<CreditNoteReportShowData>().ToList();
                }

                // An empty cursor gives code 201 and leaves creditNoteReportShowDatas unset, so
                // callers must check the status before using the list.
                if (result.Count == 0)
                {
                    errorModel.Status_Message = "No Data Found !";
                    errorModel.Status_Code = "201";
                }
                else
                {
                    errorModel.Status_Message = "SUCCESS";
                    errorModel.Status_Code = "200";
                    linkedData.creditNoteReportShowDatas = result;
                }
                linkedData.Error = errorModel;
                return linkedData;
            }
            catch (System.Exception)        {
                throw;
            }
        }
    }
}
