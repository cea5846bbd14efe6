/*
 * Calls two stored procedures in the Oracle package CP_MANIFEST_ARVL through Dapper on the
 * inherited DbConnection. One looks up manifest arrival rows for a DRP_BN value; the other submits
 * a batch of arrival detail rows. Both read the procedure's MSG output parameter after the call
 * and turn it into an ErrorModelcs status code and message. The save path splits the detail list
 * into parallel string arrays, one per column, so index i in every array describes the same detail
 * row.
 */
using Dapper;
using Dapper.Oracle;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel.ManifestArvInfoRequestVM;
namespace EVDARIA.Group.Infrastructure.Repository
{
    public class ManifestArvInfoRespository : BaseRepository<ManifestArvInfoDataVM>, IManifestArvInfoRespository
    {
       

        /// <summary>
        /// Gives one of three outcomes: a non-null MSG yields status 202 with that message and no
        /// rows; an empty cursor yields status 200 with "No Data Found !"; otherwise the rows are
        /// set and Error keeps whatever the list's constructor gave it.
        /// </summary>
        public ManifestArvInfoDataVM.ManifestArvInfoShowDataList GetManifestArvInfoData(ManifestArvInfoShow manifestArvInfoShow)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                ManifestArvInfoDataVM.ManifestArvInfoShowDataList manifestArvInfoShowDataList = new ManifestArvInfoDataVM.ManifestArvInfoShowDataList();
                List<ManifestArvInfoDataVM.ManifestArvInfoShowData> ManifestArvInfoDatatList = new List<ManifestArvInfoDataVM.ManifestArvInfoShowData>();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DRP_BN", manifestArvInfoShow.DRP_BN, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor output becomes the first result set of the grid reader that
                // QueryMultiple returns, which is why the rows are read from multi.
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                var multi = DbConnection.QueryMultiple("CP_MANIFEST_ARVL.DRP_BRN", parameters, null, null, CommandType.StoredProcedure);
                // Output values are filled in only when the command runs, so this must follow
                // QueryMultiple. A non-null message returns early, before the cursor is read.
                var Data = parameters.Get<string>("@MSG");
                if (Data != null)
                {
                    errorModel.Status_Message = Data;
                    errorModel.Status_Code = Convert.ToString((int)HttpStatusCode.Accepted);
                    manifestArvInfoShowDataList.Error = errorModel;
                    return manifestArvInfoShowDataList;
                }
                else
                {
                    // Maps the cursor columns to ShowData properties by name.
                    ManifestArvInfoDatatList = multi.Read<ManifestArvInfoDataVM.ManifestArvInfoShowData>().ToList();

                    if (ManifestArvInfoDatatList.Count == 0)
                    {
                        errorModel.Status_Message = "No Data Found !";
                        errorModel.Status_Code = Convert.ToString((int)HttpStatusCode.OK);
                        manifestArvInfoShowDataList.Error = errorModel;
                        return manifestArvInfoShowDataList;
                    }
                    else
                    {
                        manifestArvInfoShowDataList.manifestArvInfoShowDatas = ManifestArvInfoDatatList;

                    }


                }

                return manifestArvInfoShowDataList;
            }
            catch (Exception)
            {

                // Rethrows with the original stack trace, so callers see the Dapper or Oracle
                // exception unchanged.
                throw;
            }
        }


        /// <summary>
        /// Returns only a status. The code is 200 when MSG contains "Recoded Saved!" and 202
        /// otherwise, and the message is passed through as the status message.
        /// </summary>
        public ErrorModelcs SaveManifestArvInfoData(ManifestArvInfoSave manifestArvInfoSave)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();

                // These stay null when the detail list is null or empty, so the procedure then
                // receives null collections instead of empty arrays.
                string[] tblV_ARL_DT = null;
                string[] tblV_ARL_TM = null;
                string[] tblV_BRN = null;
                string[] tblV_MNFSTNO = null;
                string[] tblV_MNFSTDT = null;
               

                if (manifestArvInfoSave.maniFestInfoDetails != null && manifestArvInfoSave.maniFestInfoDetails.Count > 0)
                {
                    // Each projection keeps list order. For example, two details give five arrays
                    // of length 2, and element [0] of each array comes from the first detail.
                    tblV_ARL_DT = manifestArvInfoSave.maniFestInfoDetails.Select(s => s.V_ARL_DT).ToArray();
                    tblV_ARL_TM = manifestArvInfoSave.maniFestInfoDetails.Select(s => s.V_ARL_TM).ToArray();
                    tblV_BRN = manifestArvInfoSave.maniFestInfoDetails.Select(s => s.V_BRN).ToArray();
                    tblV_MNFSTNO = manifestArvInfoSave.maniFestInfoDetails.Select(s => s.V_MNFSTNO).ToArray();
                    tblV_MNFSTDT = manifestArvInfoSave.maniFestInfoDetails.Select(s => s.V_MNFSTDT).ToArray();
                }

                parameters.Add(":DRP_BN", manifestArvInfoSave.DRP_BN, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Sent as PL/SQL associative arrays, so the procedure receives one indexed table
                // per column rather than a row-by-row call.
                parameters.Add(":V_ARL_DT", tblV_ARL_DT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                parameters.Add(":V_ARL_TM", tblV_ARL_TM, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_BRN", tblV_BRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_MNFSTNO", tblV_MNFSTNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_MNFSTDT", tblV_MNFSTDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // The returned reader is never read; only the MSG output parameter is used
                // afterwards.
                var multi = DbConnection.QueryMultiple("CP_MANIFEST_ARVL.BTN_SUBMIT", parameters, null, null, CommandType.StoredProcedure);

                var Data = parameters.Get<string>("@MSG");
                // For example, a message of "Recoded Saved!" gives status 200, while any other
                // message gives status 202.
                if (!Data.Contains("Recoded Saved!"))
                {
                    errorModel.Status_Code = Convert.ToString((int)HttpStatusCode.Accepted);
                }
                else
                {
                    errorModel.Status_Code = Convert.ToString((int)HttpStatusCode.OK);
                }

                errorModel.Status_Message = Data.ToString();
                return errorModel;
            }
            catch (Exception)
            {

                throw;
            }
        }









    }
}
