/*
 * Runs two stored procedures in the CP_EWB_MIS Oracle package through Dapper and wraps each result
 * in a list object that carries either rows or an error model. Both methods follow the same path:
 * they bind request fields as inputs, add a ref-cursor output and a MSG text output, and execute
 * over the inherited DbConnection. They then check MSG before touching the cursor. A non-null MSG
 * becomes an error with code "202", an empty cursor becomes "No Data Found !" with code "200", and
 * otherwise the rows are attached. The two methods share nothing but the connection, so they can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Common.Common;
using EVDARIA.Group.Common.DynamicCoding;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.RequestModel.EWBMisRepotRequestVM;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Core.DataAccess.BusinessObject;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.EWBMisRepot;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class EWBMisRepotRepository : BaseRepository<EWBMisRepotDataVM>, IEWBMisRepotRepository
    {

        /// <summary>
        /// Fetches GSTIN rows for a company and division code; the returned object ends with
        /// exactly one of Error or eWBMisRepotGSTINDatas set, never both and never neither.
        /// </summary>
        public EWBMisRepotDataVM.EWBMisRepotGSTINDataList GetEWBMisGSTIN(EWBMisRepotGstin eWBMisRepotGstin)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                EWBMisRepotDataVM.EWBMisRepotGSTINDataList ewbMisRepotDataTabs = new EWBMisRepotDataVM.EWBMisRepotGSTINDataList();
                // Stays null on the message path because the cursor is never read there.
                List<EWBMisRepotDataVM.EWBMisRepotGSTINData> Data = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":COMCD", eWBMisRepotGstin.COMCD, OracleMappingType.Int32, ParameterDirection.Input, null);
                parameters.Add(":DIVCD", eWBMisRepotGstin.DIVCD, OracleMappingType.Int32, ParameterDirection.Input, null);
                // The ref cursor returned here is what QueryMultiple exposes as the grid's first
                // result set, read further down.
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // A Varchar2 output needs a buffer size; 500 sets how much message text can come
                // back.
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

            
                var multipleResult = DbConnection.QueryMultiple("CP_EWB_MIS.GET_GSTIN", parameters, commandType: CommandType.StoredProcedure);

                // Read right after execution and before the cursor is consumed; any non-null value
                // counts as failure, so the procedure must leave MSG null on success.
                var error = parameters.Get<string>("@MSG");

                if (error != null)
                {
                    errorModelcs.Status_Message = error;
                    errorModelcs.Status_Code = "202";
                    ewbMisRepotDataTabs.Error = errorModelcs;
                }
                else
                {

                    // Read consumes the cursor, and ToList materialises it so that Count can be
                    // tested.
                    Data = multipleResult.Read<EWBMisRepotDataVM.EWBMisRepotGSTINData>().ToList();
                    if (Data.Count == 0)
                    {
                        // An empty cursor is reported with "200", which keeps it apart from the
                        // "202" used when the procedure returns a message.
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "200";
                        ewbMisRepotDataTabs.Error = errorModelcs;
                    }
                    else
                    {
                        ewbMisRepotDataTabs.eWBMisRepotGSTINDatas = Data;
                    }
                }
                return ewbMisRepotDataTabs;
            }
            catch (Exception)
            {
                // A bare throw passes the exception to the caller with its original stack trace.
                throw;
            }
        }


        
        /// <summary>
        /// Fetches report rows by passing all nine request fields to GET_DATA; the result follows
        /// the same one-of-two rule as GetEWBMisGSTIN.
        /// </summary>
        public EWBMisRepotDataVM.EWBMisRepotShowDataList GetEWBMISReport(EWBMisRepotShow eWBMisRepotShow)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                EWBMisRepotDataVM.EWBMisRepotShowDataList ewbMisRepotDataTabs = new EWBMisRepotDataVM.EWBMisRepotShowDataList();
                List<EWBMisRepotDataVM.EWBMisRepotShowData> Data = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":R_TYPE", eWBMisRepotShow.R_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":V_GSTIN", eWBMisRepotShow.V_GSTIN, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                // The from and to dates go to Oracle as strings without conversion here, so their
                // format must be one the procedure can parse.
                parameters.Add(":V_FRMDT", eWBMisRepotShow.V_FRMDT, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":V_TODT", eWBMisRepotShow.V_TODT, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":V_BRN", eWBMisRepotShow.V_BRN, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":V_REGN", eWBMisRepotShow.V_REGN, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":V_CNTR", eWBMisRepotShow.V_CNTR, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":DIVCD", eWBMisRepotShow.DIVCD, OracleMappingType.Int32, ParameterDirection.Input, null);              
                parameters.Add(":V_DAYS", eWBMisRepotShow.V_DAYS, OracleMappingType.Int32, ParameterDirection.Input, null);              
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                var multipleResult = DbConnection.QueryMultiple("CP_EWB_MIS.GET_DATA", parameters, commandType: CommandType.StoredProcedure);

                var error = parameters.Get<string>("@MSG");

                if (error != null)
                {
                    errorModelcs.Status_Message = error;
                    errorModelcs.Status_Code = "202";
                    ewbMisRepotDataTabs.Error = errorModelcs;
                }
                else
                {

                    // For example, if MSG comes back null and the cursor holds 3 rows,
                    // eWBMisRepotShowDatas gets those 3 items and Error stays null.
                    Data = multipleResult.Read<EWBMisRepotDataVM.EWBMisRepotShowData>().ToList();
                    if (Data.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "200";
                        ewbMisRepotDataTabs.Error = errorModelcs;
                    }
                    else
                    {
                        ewbMisRepotDataTabs.eWBMisRepotShowDatas = Data;
                    }
                }
                return ewbMisRepotDataTabs;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
