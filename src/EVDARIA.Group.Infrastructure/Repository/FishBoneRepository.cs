/*
 * Runs the two procedures of the CP_FISHBONE package for a record keyed by division code, V_LGNBRN
 * and V_CNSNO, over the inherited DbConnection. FishBoneCnsDtl fetches rows through a ref cursor
 * and returns them as a DataTable, while FishBoneSave sends the fishbone fields and returns only
 * the procedure's message. Both treat a non-null MSG output as the outcome to report. For the
 * read, that message replaces the data with a one-row status table. For the save, it becomes
 * Status_Message on the returned ErrorModelcs.
 */
using Dapper;
using Dapper.Oracle;
using Npgsql;
using Oracle.ManagedDataAccess.Client;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using System;
using System.Data;
using EVDARIA.Group.Common.RequestModel.FishBoneRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Newtonsoft.Json;
using EVDARIA.Group.Common;
using OracleDynamicParameters = Dapper.Oracle.OracleDynamicParameters;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class FishBoneRepository: BaseRepository<ErrorModelcs>, IFishBoneRepository
    {

        /// <summary>
        /// Returns one of three shapes. When the procedure sets MSG, the table has a single
        /// Status_Message column with one row. When MSG is null and the cursor has rows, the table
        /// holds the cursor's rows. Otherwise it is empty with no columns.
        /// </summary>
        public DataTable FishBoneCnsDtl(FishBoneCnsDtlRequestVM inputParameter)
        {
            try
            {
                // Serves only as a holder for the message before it is copied into the table.
                ErrorModelcs objReqResVM = new ErrorModelcs();
                DataTable dt = new DataTable();
                OracleDynamicParameters Procparam = new OracleDynamicParameters();
                Procparam.Add(":V_DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_LGNBRN", inputParameter.V_LGNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_CNSNO", inputParameter.V_CNSNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The ref cursor output becomes the result set behind the returned GridReader;
                // below, it is read through the underlying data reader rather than through
                // Dapper's Read methods.
                Procparam.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                Procparam.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                using var Results = DbConnection.QueryMultiple("CP_FISHBONE.SHOW_DATA", Procparam, commandType: System.Data.CommandType.StoredProcedure
                   );
                // MSG is read after execution; a non-null value takes priority, and any cursor
                // rows are then not loaded.
                string RefcursorValue = Procparam.Get<string>("@MSG");
                if (RefcursorValue != null)
                {
                    objReqResVM.Status_Message = RefcursorValue;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc);
                    dr = dt.NewRow();
                    dr[0] = objReqResVM.Status_Message;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // GridReader does not expose its data reader publicly. Its non-public instance
                    // field named reader is fetched by reflection and cast to OracleDataReader to
                    // test HasRows.
                    if (((OracleDataReader)Results.GetType().
          GetField("reader",
          System.Reflection.BindingFlags.NonPublic |
          System.Reflection.BindingFlags.Instance).
          GetValue(Results)).HasRows)
                    {
                        // DataTable.Load builds the columns from the reader's schema and copies
                        // every row. This must happen before Results is disposed when the method's
                        // scope ends.
                        dt.Load(((OracleDataReader)Results.GetType().
          GetField("reader",
          System.Reflection.BindingFlags.NonPublic |
          System.Reflection.BindingFlags.Instance).
          GetValue(Results)));
                    }
                }
              
                return dt;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Sends thirteen input fields as Varchar2 and returns an ErrorModelcs whose Status_Message
        /// holds MSG when the procedure sets it. When MSG is null, the model comes back with
        /// Status_Message left at its default.
        /// </summary>
        public ErrorModelcs FishBoneSave(FishBoneSaveRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs objReqResVM = new ErrorModelcs();
                OracleDynamicParameters Procparam = new OracleDynamicParameters();
                Procparam.Add(":V_DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_LGNBRN", inputParameter.V_LGNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_CNSNO", inputParameter.V_CNSNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_CNSBRN", inputParameter.V_CNSBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_CNSDT", inputParameter.V_CNSDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_DEFECT_CD", inputParameter.V_DEFECT_CD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_FT1", inputParameter.V_FT1, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_FT2", inputParameter.V_FT2, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_FT3", inputParameter.V_FT3, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_FT4", inputParameter.V_FT4, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_FBA_MG", inputParameter.V_FBA_MG, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_FBA_MP", inputParameter.V_FBA_MP, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":V_FBA_MT", inputParameter.V_FBA_MT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                // Runs only for the procedure's effect and its MSG output; the returned GridReader
                // is disposed without being read.
                using var Results = DbConnection.QueryMultiple("CP_FISHBONE.SAVE_DATA", Procparam, commandType: System.Data.CommandType.StoredProcedure
                );
                string RefcursorValue = Procparam.Get<string>("@MSG");
                if (RefcursorValue != null)
                {
                    objReqResVM.Status_Message = RefcursorValue;

                }
                else
                {

                }

                return objReqResVM;
            }
            catch (Exception)
            {

                // Rethrows unchanged, so the caller sees the original database exception.
                throw;
            }
        }

    }
}
