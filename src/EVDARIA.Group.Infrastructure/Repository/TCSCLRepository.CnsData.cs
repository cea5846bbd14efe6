/*
 * Runs one Oracle stored procedure for a TCS-CL consignment lookup and wraps its result in a
 * TCSCLCnsDtlList. The five request fields go in as Varchar2 inputs, and the procedure returns a
 * ref cursor of rows plus an error string. The method fills either the Error or the detail list
 * from these, never both.
 */
namespace EVDARIA.Group.Infrastructure.Repository
{
    using Dapper;
    using Dapper.Oracle;
    using Oracle.ManagedDataAccess.Client;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using EVDARIA.Group.Common.RequestModel;
    using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
    using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
    using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLCnsDtlVM;

    /// <summary>
    /// Class TCS-CL Generation Repository.
    /// </summary>
    /// <seealso cref="EVDARIA.Group.Infrastructure.Repository.BaseRepository{EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLTcsNoVM}" />
    /// <seealso cref="EVDARIA.Group.Core.DataAccess.RepositoryInterface.ITCSCLRepository" />
    public partial class TCSCLRepository : BaseRepository<TCSCLTcsNoVM>, ITCSCLRepository
    {
        #region "
        /// <summary>
        /// Gets the cns data.
        /// </summary>
        /// <param name="tCSCLCnsDataRequestModel">The tCSCLCnsDataRequestModel.</param>
        /// <returns>TCSCLCnsDtlList.</returns>
        /// <exception cref="System.Exception"></exception>
        public TCSCLCnsDtlList GetCnsData(TCSCLCnsDataRequestModel tCSCLCnsDataRequestModel)
        {
            try
            {
                ErrorModelcs dberror = new ErrorModelcs();
                TCSCLCnsDtlList tCSCLCnsDtlList = new TCSCLCnsDtlList();
                List<TCSCLCnsDtl> tCSCLCnsDtl = null;

                // The output cursor and the 500-character error parameter must be registered so
                // Dapper can read them back after the call.
                var paramIn = new OracleDynamicParameters();
                paramIn.Add(":login_brn", tCSCLCnsDataRequestModel.login_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramIn.Add(":TCSNO", tCSCLCnsDataRequestModel.TCSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramIn.Add(":TCSDT", tCSCLCnsDataRequestModel.TCSDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramIn.Add(":CNSNO", tCSCLCnsDataRequestModel.CNSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramIn.Add(":FLAG", tCSCLCnsDataRequestModel.FLAG, OracleMappingType.Varchar2, ParameterDirection.Input);
                paramIn.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                paramIn.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string sPsName = "CP_TCS_PKG.cp_get_CNSDTL";
                var multi = DbConnection.QueryMultiple(sPsName, paramIn, commandType: CommandType.StoredProcedure);
                // A non-null error from the procedure takes priority, and the cursor is then not
                // read.
                var error = paramIn.Get<string>("@p_error");
                if (error != null)
                {
                    dberror.Status_Message = error;
                    tCSCLCnsDtlList.Error = dberror;
                }
                else
                {
                    // Dapper's grid reader does not expose whether the cursor has rows, so its
                    // private "reader" field is pulled out by reflection. If that field is not
                    // found, GetField returns null and this line throws.
                    var reader = (OracleDataReader)multi.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(multi);
                    // With no rows, neither Error nor tCSCLCnsDtls is set, so the caller gets the
                    // list object as it was constructed.
                    if (reader.HasRows)
                    {
                        tCSCLCnsDtl = multi.Read<TCSCLCnsDtl>().ToList();

                        // An empty mapped list is reported as "No Data Found" instead of being
                        // returned as empty data.
                        if (tCSCLCnsDtl.Count == 0)
                        {
                            dberror.Status_Message = "No Data Found";
                            tCSCLCnsDtlList.Error = dberror;
                        }
                        else
                        {
                            tCSCLCnsDtlList.tCSCLCnsDtls = tCSCLCnsDtl;
                        }
                    }
                }
                return tCSCLCnsDtlList;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so callers see the original exception and stack trace.
                throw;
            }
        }
        #endregion
    }
}
