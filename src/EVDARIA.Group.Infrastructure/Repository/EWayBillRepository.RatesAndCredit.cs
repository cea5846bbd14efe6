/*
 * Looks up rates, town names and customer credit rows by calling Oracle stored procedures through
 * Dapper on the shared DbConnection. Every method follows the same sequence: bind request fields
 * as Varchar2 inputs plus one ref-cursor output and a 500-character error output, run the
 * procedure with QueryMultiple, then read the error output before touching the cursor. A database
 * error message or an empty cursor is reported through the result's Error.Status_Message rather
 * than thrown, while exceptions from the driver propagate unchanged. GetFetchRate alone
 * substitutes a zero-valued rate row when nothing is found for one typ and segment combination.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.AccsCharges;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.AWBVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.DOORDLY;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.ECSTAX;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.FRT_RATE;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.MISC;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.STAX;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.SURCHARGE;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.TOLL;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.KAMCreditDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TownVM;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common;
using OracleDynamicParameters = Dapper.Oracle.OracleDynamicParameters;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillingVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EWayBillRepository : BaseRepository<EWayBillVM>, IEWayBillRepository
    {
        /// <summary>
        /// Returns rate rows for the given bkg_brn, dly_brn, customer, consignee and shipment
        /// values. On success fetchRates holds the cursor rows. On a procedure error or an empty
        /// result only Error is set, except for the zero-rate fallback below.
        /// </summary>
        public FetchRateList GetFetchRate(FetchRateReq FetchR)
        {
            try
            {
                var Ret = new FetchRateList();
                List<FetchRate> fetchRate = null;
                ErrorModelcs Error = new ErrorModelcs();
                // All inputs, including weight, distance and date, are bound as Varchar2, so the
                // procedure receives exactly the text the request carries.
                var parameters = new OracleDynamicParameters();
                
                parameters.Add(":Payment_At", FetchR.Payment_At, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":bkg_brn", FetchR.bkg_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":dly_brn", FetchR.dly_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The request's cust_code is bound under the procedure's cnor_code parameter, not
                // under a cust_code parameter.
                parameters.Add(":cnor_code", FetchR.cust_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":basis", FetchR.basis, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":cnee_code", FetchR.cnee_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":segment", FetchR.segment, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":door_dly", FetchR.door_dly, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOOR_DLY_NAME", FetchR.DOOR_DLY_NAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":uom", FetchR.uom, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":act_wt", FetchR.act_wt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":cnsdate", FetchR.cns_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":km", FetchR.km, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":typ", FetchR.typ, OracleMappingType.Varchar2, ParameterDirection.Input);
                // declareval is the one field converted with ToString() before binding, so its
                // text form is what the procedure sees.
                parameters.Add(":declareval", FetchR.declareval.ToString(), OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":risk", FetchR.risk, OracleMappingType.Varchar2, ParameterDirection.Input);
                // This is the only ref-cursor output, so it becomes the single result set that
                // Read consumes from the grid below.
                parameters.Add(":p_RATE", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // Receives the procedure's error text, up to 500 characters. A non-null value
                // after execution is treated as failure.
                parameters.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var sp_name = "CP_CNSENTRY_PKG.cp_fetch_rate";
                var result = parameters.Get<string>("@p_error");
                if (!string.IsNullOrEmpty(result))
                {
                    throw new ArgumentException(result);
                }
                // Executes the procedure. Output parameters, including p_error, are only populated
                // after this call returns.
                var RateDetail = DbConnection.QueryMultiple(sp_name, param: parameters, commandType: CommandType.StoredProcedure);
                
                // The name differs from ':p_error' only in its prefix, which the parameter bag
                // ignores when matching, so the base name must stay the same in both places.
                var dbresponse = parameters.Get<string>("@p_error");

                // Oracle stores an empty VARCHAR2 as null, so any returned text means failure. In
                // that case fetchRates stays unassigned and the cursor is never read.
                if (dbresponse != null)
                {
                    Error.Status_Message = dbresponse;
                    Ret.Error = Error;
                }
                else
                {
                    fetchRate = RateDetail.Read<FetchRate>().ToList();
                    
                    if(fetchRate.Count == 0)
                    {
                        // The match is case-sensitive. For example, typ "CARD" with segment "SUN"
                        // and no rows yields one row whose nine amounts are all "0" and no Error.
                        // Typ "card", or segment "ABC", falls through to "No Data Found".
                        if (FetchR.typ == "CARD" && FetchR.segment == "SUN")
                        {
                            // The amounts are strings, so the zeros are written as text. Any other
                            // FetchRate fields keep their defaults.
                            List<FetchRate> ObjFetchRate = new List<FetchRate>() { 
                            new FetchRate() { FRT_RATE = "0", 
                            MISC_AMT = "0", 
                            SUR_RATE = "0", 
                            TOLL_AMT = "0", 
                            STAT_AMT= "0", 
                            LOCAL_GOD_AMT= "0",
                            DOORDLY_AMT = "0", 
                            LOCAL_COLL_AMT= "0",
                            COV_CHARGE="0"}};
                            fetchRate = ObjFetchRate;
                            Ret.fetchRates = fetchRate;
                        }
                        else
                        {
                            // Callers must check Error, since fetchRates is not assigned on this
                            // path.
                            Error.Status_Message = "No Data Found";
                            Ret.Error = Error;
                        }
                        
                    }
                    else
                    {
                        Ret.fetchRates = fetchRate;
                    }

                    
                }
                return Ret;
            }
            catch (Exception)
            {

                // Rethrows the original exception with its stack trace, so database and mapping
                // failures reach the caller as they are.
                throw;
            }
        }
        /// <summary>
        /// Returns the towns for one DLY_BRN value. It handles the error output and empty results
        /// the same way as GetFetchRate but has no fallback row.
        /// </summary>
        public TownVMList GetTownName(TownRequestModel townRequestModel)
        {
            try
            {
                List<Town> TownName = null;
                var Ret = new TownVMList();
                ErrorModelcs Error = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DLY_BRN", townRequestModel.DLY_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":p_TOWN", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var sp_name = "CP_CNSENTRY_PKG.cp_TOWN_NAME";
                // Runs the procedure. p_TOWN is read only after p_error has been checked, because
                // a failed call leaves nothing useful in the cursor.
                var townResult = DbConnection.QueryMultiple(sp_name, param: parameters, commandType: CommandType.StoredProcedure);
               
                var dbresponse = parameters.Get<string>("@p_error");

                if (dbresponse != null)
                {
                    Error.Status_Message = dbresponse;
                    Ret.Error = Error;
                }
                else
                {
                    TownName = townResult.Read<Town>().ToList();

                    // An empty cursor is reported through Error just like a database failure. It
                    // can be told apart only by the fixed "No Data Found" text, and Towns stays
                    // unassigned.
                    if(TownName.Count == 0)
                    {
                        Error.Status_Message = "No Data Found";
                        Ret.Error = Error;
                    }
                    else
                    {
                        Ret.Towns = TownName;
                    }
                    
                }
                return Ret;
            }
            catch (Exception)
            {

                // Rethrows unchanged, keeping the driver's exception type and stack trace for the
                // caller.
                throw;
            }
        }
        /// <summary>
        /// Returns credit rows for a customer identified by CUST_CODE, CUST_PAN and CUST_BRN and
        /// filtered by BASIS, SEGMENT and TYP. Errors and empty results go to Error instead of
        /// creditData.
        /// </summary>
        public CreditDataList GetCreditData(CreditDataRequestModel creditDataRequestModel)
        {
            try
            {
                List<CreditData> Credit = null;
                var Ret = new CreditDataList();
                ErrorModelcs Error = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":cust_code", creditDataRequestModel.CUST_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":cust_pan", creditDataRequestModel.CUST_PAN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":cust_brn", creditDataRequestModel.CUST_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":basis", creditDataRequestModel.BASIS, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":segment", creditDataRequestModel.SEGMENT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":typ", creditDataRequestModel.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var sp_name = "CP_CNSENTRY_PKG.cp_credit_data";
                // Runs the packaged procedure. GetKAMCreditData binds these same six inputs to a
                // different procedure.
                var creditData = DbConnection.QueryMultiple(sp_name, param: parameters, commandType: CommandType.StoredProcedure);

                var dbresponse = parameters.Get<string>("@p_error");

                if (dbresponse != null)
                {
                    Error.Status_Message = dbresponse;
                    Ret.Error = Error;
                }
                else
                {
                    // Reads the p_DATA cursor, the only result set, and only once no error text
                    // has come back.
                    Credit = creditData.Read<CreditData>().ToList();

                    if (Credit.Count == 0)
                    {
                        Error.Status_Message = "No Data Found";
                        Ret.Error = Error;
                    }
                    else
                    {
                        Ret.creditData = Credit;
                    }

                }
                return Ret;
            }
            catch (Exception)
            {

                // Rethrows unchanged so callers see the original failure.
                throw;
            }
        }
        /// <summary>
        /// Takes the same inputs and follows the same flow as GetCreditData, but maps the rows to
        /// KAMCreditData and stores them in kAMCreditData.
        /// </summary>
        public KAMCreditDataList GetKAMCreditData(KAMCreditDataRequestModel kAMCreditDataRequestModel)
        {
            try
            {
                List<KAMCreditData> KAMCredit = null;
                var Ret = new KAMCreditDataList();
                ErrorModelcs Error = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":cust_code", kAMCreditDataRequestModel.CUST_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":cust_pan", kAMCreditDataRequestModel.CUST_PAN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":cust_brn", kAMCreditDataRequestModel.CUST_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":basis", kAMCreditDataRequestModel.BASIS, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":segment", kAMCreditDataRequestModel.SEGMENT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":typ", kAMCreditDataRequestModel.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Called by bare name, unlike the other three procedures, which are qualified with
                // CP_CNSENTRY_PKG. Oracle therefore resolves it by normal name lookup for the
                // connected user rather than inside that package.
                var sp_name = "cp_KAM_CREDIT_DATA";
                var kAMCreditData = DbConnection.QueryMultiple(sp_name, param: parameters, commandType: CommandType.StoredProcedure);

                // Must come after QueryMultiple, because before execution this output has no
                // value.
                var dbresponse = parameters.Get<string>("@p_error");

                if (dbresponse != null)
                {
                    Error.Status_Message = dbresponse;
                    Ret.Error = Error;
                }
                else
                {
                    KAMCredit = kAMCreditData.Read<KAMCreditData>().ToList();

                    if (KAMCredit.Count == 0)
                    {
                        // An empty cursor is not an exception. It is returned as "No Data Found"
                        // with kAMCreditData left unassigned.
                        Error.Status_Message = "No Data Found";
                        Ret.Error = Error;
                    }
                    else
                    {
                        Ret.kAMCreditData = KAMCredit;
                    }

                }
                return Ret;
            }
            catch (Exception)
            {

                // Rethrows unchanged, so a driver or mapping failure is not turned into an Error
                // entry.
                throw;
            }
        }

    }
}
