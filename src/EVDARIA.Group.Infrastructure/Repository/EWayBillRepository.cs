/*
 * Looks up delivery and shipment reference data by calling Oracle stored procedures through
 * Dapper. Each method binds its inputs as Varchar2 and adds a 500-character Varchar2 error output.
 * Most methods also bind a ref cursor whose rows are mapped to view-model rows. The error output
 * is checked before any rows are mapped: non-null text goes into an ErrorModelcs Status_Message on
 * the returned wrapper, and an empty result becomes "No Data Found". GetBranchGSTIN returns a bare
 * string instead, and three methods share the procedure cp_cnor_cnee but map its cursor
 * differently.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.DataContext;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.EWayBillVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetCneeVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetCnorVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.DlyBrnVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EWayBillRepository : BaseRepository<EWayBillVM>, IEWayBillRepository
    {
        /// <summary>
        /// Returns the branch GSTIN as a string, using the scalar outputs of cp_GETBRN_GSTIN rather
        /// than a wrapper object, so the same return value can carry either a GSTIN or an error
        /// message.
        /// </summary>
        public string GetBranchGSTIN(string BRANCH,string DivisionCode)
        {
            try
            {
                ErrorModelcs response = new ErrorModelcs();
                {
                    // GETTING BRANCH GSTIN USING BRANCH CODE PASSED

                    var oracleParams = new OracleDynamicParameters();
                    oracleParams.Add(":BRN", BRANCH, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // Oracle string outputs need an explicit size; 500 is the most text BRNGST or
                    // errm can carry back.
                    oracleParams.Add(":BRNGST", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                    oracleParams.Add(":errm", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                    // The p_GSTIN cursor is bound with the other parameters, but this method reads
                    // only the two scalar outputs, never the cursor's rows.
                    oracleParams.Add(":p_GSTIN", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    var sp = "cp_GETBRN_GSTIN";

                    // Executing the procedure fills the output parameters, which are read by name
                    // right after the call and before the grid reader is disposed.
                    var result = DbConnection.QueryMultiple(sp, oracleParams, commandType: CommandType.StoredProcedure);
                    var errm = oracleParams.Get<string>("@errm");
                    var brngst = oracleParams.Get<string>("@BRNGST");
                    result.Dispose();
                    // Trace: errm "OK" returns brngst (which may itself be null); errm "Branch not
                    // found" returns that text; errm null returns "INVALID BRANCH". Callers cannot
                    // tell a GSTIN from an error message by type alone.
                    if (errm != null)
                    {
                        if (errm.ToString() == "OK")
                        {
                            return brngst;

                        }
                        else
                        {
                            return errm.ToString();
                        }
                    }
                    return "INVALID BRANCH";
                }

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches e-way bill details for one branch and e-way bill number, wrapping either the row
        /// or an error in an EWayBill.
        /// </summary>
        public EWayBill AuthenticateEWayBill(EVDARIA.Group.Common.RequestModel.Ewaybillrequestmodel ewaybillrequestmodel)
        {
            try
            {
                EwayBillData EwayBillresult = null;
                EWayBill response = new EWayBill();
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs errorresponse =
                    new Core.DataAccess.ResponseViewModel.ErrorModelcs();
                var oracleParams = new OracleDynamicParameters();
                oracleParams.Add(":BRN", ewaybillrequestmodel.BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":EWBNO", ewaybillrequestmodel.EWBNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":p_EWB", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleParams.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var sp = "CP_CNSENTRY_PKG.CP_EWB_DATA";

                // QueryFirstOrDefault maps only the first cursor row to EwayBillData and yields
                // null when the cursor is empty.
                EwayBillresult = DbConnection.QueryFirstOrDefault<EwayBillData>(sp, oracleParams, commandType: CommandType.StoredProcedure);
                var message = oracleParams.Get<string>("@p_error");
                // Any non-null p_error takes precedence, even if a row was also returned; that row
                // is then discarded and EWayBillDtl stays unset.
                if (message != null)
                {
                    errorresponse.Status_Message = message;
                    response.Error = errorresponse;
                    return response;
                }
                // Reached only when p_error was null, so an empty cursor with no database message
                // is reported as "No Data Found".
                if (EwayBillresult == null)
                {
                    errorresponse.Status_Message ="No Data Found";
                    response.Error = errorresponse;
                    return response;
                }
                response.EWayBillDtl = EwayBillresult;
                return response;
            }
            catch (Exception ex)
            {
                throw;
            }

        }
        /// <summary>
        /// Resolves delivery-branch rows from destination place, pincode, branch and TYP, returning
        /// them in a DlyBrnList or an error in its Error field.
        /// </summary>
        public DlyBrnList GetDlyBrn(string to_place, string to_pincode, string dly_brn, string TYP,string DivisionCode)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                DlyBrnList referenceData = new DlyBrnList();
                List<DlyBrnData> responsedata = null;
                var oracleParams = new OracleDynamicParameters();
                oracleParams.Add(":to_place", to_place, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":to_pincode", to_pincode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":dly_brn", dly_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":TYP", TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":p_DLY", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleParams.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var sp = "CP_CNSENTRY_PKG.cp_dly_brn";

                // The using block disposes the grid reader on every return path, including the
                // early error and empty returns inside it.
                using (var multipledata = DbConnection.QueryMultiple(sp, oracleParams, commandType: CommandType.StoredProcedure))
                {
                    // The error output is checked before the cursor is read; when it is set, the
                    // method returns without reading any rows.
                    var message = oracleParams.Get<string>("@p_error");
                    if (message != null)
                    {
                        error.Status_Message = message;
                        referenceData.Error = error;
                        return referenceData;
                    }
                    // Read(true) buffers every row, and ToList gives a concrete list whose Count
                    // drives the empty check.
                    responsedata = multipledata.Read<DlyBrnData>(true).ToList();
                    // An empty list leaves DlyBrnDataDtl unset, so callers see either data or an
                    // Error, not both.
                    if(responsedata.Count == 0)
                    {
                        error.Status_Message ="No Data Found";
                        referenceData.Error = error;
                        return referenceData;
                    }
                    referenceData.DlyBrnDataDtl = responsedata;
                }


                return referenceData;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns a pair: the first element holds the cp_cnor_cnee cursor rows mapped as
        /// GetCnorVM, and the second is always a new empty GetCneeVM list. No error or empty check
        /// shapes the result, so an empty first list is returned as is.
        /// </summary>
        public (List<GetCnorVM>, List<GetCneeVM>) GetCneeDtl1(string BRN, string CUST_GSTIN, string CUSTNAME, string TYP)
        {
            try
            {
                // Both locals are dynamic, so the tuple conversion on return is resolved at run
                // time. It succeeds because the first slot holds a List<GetCnorVM> and the second
                // a List<GetCneeVM>.
                dynamic responseCnee = null;
                dynamic responseCnor = null;

                var oracleParams = new OracleDynamicParameters();
                oracleParams.Add(":BRN", BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":CUST_GSTIN", CUST_GSTIN, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":CUSTNAME", CUSTNAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":TYP", TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":p_CUST", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleParams.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var sp = "CP_CNSENTRY_PKG.cp_cnor_cnee";

                using (var multipledata = DbConnection.QueryMultiple(sp, oracleParams, commandType: CommandType.StoredProcedure))
                {
                     responseCnee = multipledata.Read<GetCnorVM>(true).ToList();
                     responseCnor = new List<GetCneeVM>();
                    // The error text is read inside the using block but does not alter either
                    // returned list.
                    var message = oracleParams.Get<string>("@p_error");
                }
                return (responseCnee,responseCnor);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the same cp_cnor_cnee procedure as GetCnorDtl with the same four inputs, taken
        /// here from a request model. The only difference is that rows are mapped to GetCneeData
        /// and stored in CneeData.
        /// </summary>
        public GetCneeVMList GetCneeDtl(EVDARIA.Group.Common.RequestModel.GetCneeDtlRequestModel getCneeDtlRequestModel)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                GetCneeVMList referenceData = new GetCneeVMList();
                List<GetCneeData> responsedata = null;
                var oracleParams = new OracleDynamicParameters();
                oracleParams.Add(":BRN", getCneeDtlRequestModel.BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":CUST_GSTIN", getCneeDtlRequestModel.CUST_GSTIN, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":CUSTNAME", getCneeDtlRequestModel.CUSTNAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":TYP", getCneeDtlRequestModel.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":p_CUST", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleParams.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var sp = "CP_CNSENTRY_PKG.cp_cnor_cnee";

                using (var multipledata = DbConnection.QueryMultiple(sp, oracleParams, commandType: CommandType.StoredProcedure))
                {
                    // A non-null p_error returns the wrapper with only Error set; the cursor is
                    // left unread.
                    var message = oracleParams.Get<string>("@p_error");
                    if (message != null)
                    {
                        error.Status_Message = message;
                        referenceData.Error = error;
                        return referenceData;
                    }
                    responsedata = multipledata.Read<GetCneeData>(true).ToList();
                    // For example, a GSTIN and name that match nothing give zero rows and the
                    // message "No Data Found", with CneeData left unset.
                    if (responsedata.Count == 0)
                    {
                        error.Status_Message = "No Data Found";
                        referenceData.Error = error;
                        return referenceData;
                    }
                    referenceData.CneeData = responsedata;
                }
                return referenceData;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Same flow as GetCneeDtl, but it takes the inputs as separate strings and maps the cursor
        /// to GetCnorData stored in CnorData. DivisionCode is not bound to any procedure parameter.
        /// </summary>
        public GetCnorVMList GetCnorDtl(string BRN, string CUST_GSTIN, string CUSTNAME, string TYP, string DivisionCode)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                GetCnorVMList referenceData = new GetCnorVMList();
                List<GetCnorData> responsedata = null;
                var oracleParams = new OracleDynamicParameters();
                oracleParams.Add(":BRN", BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":CUST_GSTIN", CUST_GSTIN, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":CUSTNAME", CUSTNAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":TYP", TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleParams.Add(":p_CUST", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleParams.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var sp = "CP_CNSENTRY_PKG.cp_cnor_cnee";

                using (var multipledata = DbConnection.QueryMultiple(sp, oracleParams, commandType: CommandType.StoredProcedure))
                {
                    // As in the other wrapper-returning methods, the database error message is
                    // checked before any rows are mapped.
                    var message = oracleParams.Get<string>("@p_error");
                    if (message != null)
                    {
                        error.Status_Message = message;
                        referenceData.Error = error;
                        return referenceData;
                    }
                    responsedata = multipledata.Read<GetCnorData>(true).ToList();
                    // Zero consignor rows produce "No Data Found" rather than an empty CnorData
                    // list.
                    if (responsedata.Count == 0)
                    {
                        error.Status_Message = "No Data Found";
                        referenceData.Error = error;
                        return referenceData;
                    }
                    referenceData.CnorData = responsedata;
                }
                return referenceData;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
