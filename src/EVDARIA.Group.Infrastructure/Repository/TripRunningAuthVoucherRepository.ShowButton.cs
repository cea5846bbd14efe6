/*
 * Runs an Oracle stored procedure that takes a fleet number and five parallel string arrays built
 * from the request's list, and returns its result as a DataTable. When the procedure sets its
 * error output, the table instead holds one row in a single Status_Message column. Otherwise the
 * ref cursor's rows are loaded into it. The data reader behind Dapper's grid reader is taken by
 * reflection, so DataTable.Load can read it directly.
 */
using Dapper;
using Dapper.Oracle;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.RequestACS;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
       
        public DataTable getTripRunningAuthVoucherShowBtn(TripRunningAuthVoucherShowBtnRequestVM inputParameter)
        {
            try
            {
                // These stay null when the list is null or empty, so the procedure then receives
                // null associative arrays.
                string[] V_CITY = null;
                string[] V_CLNNO = null;
                string[] V_FRMBRN= null;
                string[] V_CLNDT = null;
                string[] V_TOBRN= null;
                if (inputParameter.voucherShowBtnReqLists != null && inputParameter.voucherShowBtnReqLists.Count > 0)
                {
                     // All five arrays come from the same list in the same order, so index i in
                     // each array describes the i-th list entry; two entries give five arrays of
                     // length 2.
                     V_CITY = inputParameter.voucherShowBtnReqLists.Select(s => s.V_CITY).ToArray();
                     V_CLNNO = inputParameter.voucherShowBtnReqLists.Select(s => s.V_CLNNO).ToArray();
                     V_FRMBRN = inputParameter.voucherShowBtnReqLists.Select(s => s.V_FRMBRN).ToArray();
                     V_CLNDT = inputParameter.voucherShowBtnReqLists.Select(s => s.V_CLNDT).ToArray();
                     V_TOBRN = inputParameter.voucherShowBtnReqLists.Select(s => s.V_TOBRN).ToArray();
                }
                var error = new ErrorModelcs();               
                DataTable dtable = new DataTable();
                OracleDynamicParameters objParam = new OracleDynamicParameters();
                objParam.Add(":FLTNO", inputParameter.fleetNo, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                objParam.Add(":V_CITY", V_CITY, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                objParam.Add(":V_CLNNO", V_CLNNO, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                objParam.Add(":V_FRMBRN", V_FRMBRN, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                objParam.Add(":V_CLNDT", V_CLNDT, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                objParam.Add(":V_TOBRN", V_TOBRN, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
             
                // Ref cursor output whose rows become the returned table when no error is
                // reported.
                objParam.Add(":DTL_CUR", null, dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                
                // Size 500 bounds the error text that can be read back.
                objParam.Add(":ERRMSG", null, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // The using declaration disposes the grid reader when the try block ends, after
                // the table has been loaded from it.
                using var results = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.SHOWBTN", param: objParam, commandType: CommandType.StoredProcedure);
                // Read after the call returns; any non-null value is treated as an error message.
                string error_status = objParam.Get<string>("@ERRMSG");
                if (error_status != null)
                {
                    error.Status_Message = error_status;
                    DataRow dr = null;
                    // A one-column, one-row table lets the caller get the message through the same
                    // return type.
                    dtable.Columns.Add(new DataColumn("Status_Message") { DataType = Type.GetType("System.String") });
                    dr = dtable.NewRow();
                    dr[0] = error.Status_Message;
                    dtable.Rows.Add(dr);
                }
                else
                {
                    // This depends on Dapper's grid reader keeping its data reader in a non-public
                    // instance field named "reader".
                    var reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)
                                    results.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(results);

                    // When the cursor is empty, the table is returned with no columns and no rows.
                    if (reader.HasRows)
                    {
                        dtable.Load(reader);
                    }

                }
                return dtable;
            }
            catch(Exception ex)
            {
               
                // A bare throw rethrows with the original stack trace.
                throw;
            }
           
        }
       
    }
}
