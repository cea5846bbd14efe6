/*
 * Looks up a user's access details by CC, DC and UCODE through a stored procedure and wraps the
 * rows or a status message in one GetUserAccessDtlList. The division code picks the provider path.
 * For "51" it uses Dapper DynamicParameters and a second FETCH query to read a returned cursor.
 * Any other code uses Dapper.Oracle parameters with a ref-cursor output.
 */
using System;
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper;
using System.Data;
using EVDARIA.Group.Core.PageModels;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.SupportModuleVM;
using EVDARIA.Group.Common.RequestModel.SupportModuleRequestVM;
using System.Linq;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class SupportModuleRepository : BaseRepository<ErrorModelcs>, ISupportModuleRepository
    {
        #region  Getting User Access Detail 
        /// <summary>
        /// Returns a result holding either Error with Status_Message or GetUserAccessDtlDatas. In
        /// the "51" path, both can end up null when the procedure returns neither a message nor a
        /// cursor name.
        /// </summary>
        public GetUserAccessDtlList GetUserAccessDtl(SupportModuleUserAccessDtl inputParameter)
        {
            try
            {
                ErrorModelcs _error = new ErrorModelcs();
                GetUserAccessDtlList _UserDtls = new GetUserAccessDtlList();
                List<GetUserAccessDtlData> _UserDetails = null;
                // Only the exact string "51" takes the first branch. Every other value, including
                // null, goes to the Oracle-style call.
                if (inputParameter.DivisionCode == "51")
                {

                    var Param = new DynamicParameters();


                    Param.Add(":CC", inputParameter.CC);
                    Param.Add(":DC", inputParameter.DC);
                    Param.Add(":UCODE", inputParameter.UCODE);


                    // These two InputOutput parameters come back as columns of the procedure's
                    // result row, not through Param.Get.
                    Param.Add(":USER_DTL", dbType: DbType.Object, direction: ParameterDirection.InputOutput);
                    Param.Add(":msg", dbType: DbType.String, direction: ParameterDirection.InputOutput);

                    var sp = "corer.SUPPORT_ACTIVITY_USER_ACCESS";


                    var items = DbConnection.Query(sp, param: Param, commandType: CommandType.StoredProcedure);
                    foreach (var v in items)
                    {
                        // Each dynamic Dapper row is read as a name-to-value dictionary so the
                        // output columns can be matched by key.
                        var value = (IDictionary<string, dynamic>)v;
                        foreach (KeyValuePair<string, object> kvp in value)
                        {
                            string Key = kvp.Key;
                            object Val = kvp.Value;

                            // USER_DTL carries a cursor name, so the rows are read by a second
                            // query, FETCH ALL IN, on the same connection.
                            if (Key == "USER_DTL")
                            {
                                if (Val != null)
                                {
                                    _UserDetails = DbConnection.Query<GetUserAccessDtlData>("FETCH ALL IN \"" + Val.ToString() + "\"").ToList();
                                }
                            }
                            else
                            {

                                // Any other non-null column is treated as the status message. A
                                // later non-null column overwrites an earlier one.
                                if (Val != null)
                                {
                                    _error.Status_Message = Val.ToString();
                                    _UserDtls.Error = _error;
                                }

                            }
                        }


                    }

                    // Details are attached only when no message was seen. An empty cursor here
                    // gives an empty list, not "No Data Found".
                    if (_error.Status_Message == null)
                    {
                        _UserDtls.GetUserAccessDtlDatas = _UserDetails;
                    }
                }
                else
                {
                    var p = new OracleDynamicParameters();
                    p.Add(":CC", inputParameter.CC, OracleMappingType.Varchar2, ParameterDirection.Input);
                    p.Add(":DC", inputParameter.DC, OracleMappingType.Varchar2, ParameterDirection.Input);
                    p.Add(":UCODE", inputParameter.UCODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // The ref cursor output becomes the first result set read from the
                    // QueryMultiple reader.
                    p.Add(":USR_DTL", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    p.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                    var sp = "CP_SUPPORT_ACTIVITY.SUPPORT_ACTIVITY_USER_ACCESS";

                    var data = DbConnection.QueryMultiple(sp, param: p, commandType: CommandType.StoredProcedure);
                    // The message is read right after execution. Any non-null value, even an empty
                    // string, skips reading the cursor.
                    var message = p.Get<string>("@MSG");

                    if (message != null)
                    {
                        _error.Status_Message = message;
                        _UserDtls.Error = _error;
                    }
                    else
                    {
                        _UserDetails = data.Read<GetUserAccessDtlData>(buffered: true).ToList();
                        // A zero-row cursor is reported as "No Data Found" rather than returned as
                        // an empty list.
                        if (_UserDetails.Count == 0)
                        {
                            _error.Status_Message = "No Data Found";
                            _UserDtls.Error = _error;
                        }
                        else
                        {
                            _UserDtls.GetUserAccessDtlDatas = _UserDetails;
                        }
                    }

                }



                return _UserDtls;
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace, so callers see the provider's exception
                // unchanged.
                throw;
            }
        }
        #endregion
    }
}
