/*
 * Runs Oracle stored procedures in one summary package through Dapper and turns their output into
 * view models or error objects. Every method follows the same pattern: fill an
 * OracleDynamicParameters set with input values and output slots (an ERRMSG string, and sometimes
 * a ref cursor or an extra message), run the procedure with QueryMultiple on DbConnection, then
 * read ERRMSG. When ERRMSG is not null, that text becomes the result's Status_Message and any
 * cursor is left unread. Otherwise the cursor rows are mapped into a list, or the caller gets an
 * ErrorModelcs with no message set. No state is shared between calls apart from the connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Each public method maps to one procedure in the package and builds its own parameter set, so
    /// the methods can be called in any order. Each call still runs one database round trip on the
    /// shared connection.
    /// </summary>
    public class EVDARIASummaryRepository :BaseRepository<EVDARIASummaryFleetBranchVM>,ITCISummaryRepository
    {
        /// <summary>
        /// Gets the branch rows for a region and ACNTR code from the GET_BRN procedure. A returned
        /// FleetBranchList carries either an Error or a non-empty fleetBranches list, never both.
        /// </summary>
        public EVDARIASummaryFleetBranchVM.FleetBranchList GetFleetBranch(EVDARIASummaryRequesFleetBranchtVM inputParameter)
        {
            try
            {
                EVDARIASummaryFleetBranchVM.FleetBranchList _result = new EVDARIASummaryFleetBranchVM.FleetBranchList();
                List<EVDARIASummaryFleetBranchVM.FleetBranchCode> fleetBranches = null;
                ErrorModelcs objError = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // Both codes are bound as Varchar2 inputs and are passed as given, so a null code
                // is handed to the procedure unchanged.
                parameters.Add(":RGNCD", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTR", inputParameter.ACNTRCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // An output ref cursor that the procedure opens. Its rows come back through the
                // grid reader, not through parameters.Get.
                parameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // Output Varchar2 parameters need a buffer size. A message longer than 500
                // characters does not fit.
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string callstoredproc = "CP_TCS_SUMMARY.GET_BRN";
                // After this call the output values are read from parameters, and the cursor rows
                // are read from gridReader.
                var gridReader = DbConnection.QueryMultiple(callstoredproc, param: parameters, commandType: CommandType.StoredProcedure);
                
                // Only a null ERRMSG counts as success. Any non-null value, even an empty string,
                // takes the error branch, and the cursor is then never read.
                var Error = parameters.Get<string>("@ERRMSG");
                if (Error != null)
                {
                    objError.Status_Message = Error;
                    _result.Error = objError;
                }
                else
                {
                    // ToList pulls all cursor rows into memory at once. The result is empty, never
                    // null, when the cursor has no rows.
                    fleetBranches = gridReader.Read<EVDARIASummaryFleetBranchVM.FleetBranchCode>().ToList();
                    // Zero rows counts as an error here. If the cursor returns 0 rows,
                    // Status_Message becomes "No Data Found" and fleetBranches stays unset. If it
                    // returns 3 rows, all 3 are assigned and Error stays unset.
                    if(fleetBranches.Count==0)
                    {
                        objError.Status_Message = "No Data Found";
                        _result.Error = objError;
                    }
                    else
                    {
                        _result.fleetBranches = fleetBranches;
                    }

                }
                return _result;
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                // Database failures reach the caller unchanged and are not turned into
                // ErrorModelcs results.
                throw;
            }
        }

        /// <summary>
        /// Calls CHECK_ENROUTE_SRS with a settlement type, an SRS amount and a reference id. It
        /// returns the penalty cursor rows together with the INCENTMSG text.
        /// </summary>
        public EVDARIASummaryChkEnrouteSRSVM.EVDARIASummaryChkEnrouteSRS TCIchkEnrouteSRSGetChkPenalty(EVDARIASummaryRequestChkEnrouteSRSVM inputParameter)
        {
            try
            {
                EVDARIASummaryChkEnrouteSRSVM.EVDARIASummaryChkEnrouteSRS _result = new EVDARIASummaryChkEnrouteSRSVM.EVDARIASummaryChkEnrouteSRS();
                List<EVDARIASummaryChkEnrouteSRSVM.EVDARIASummaryChkEnrouteSRSLIST> _objEntity = null;
                ErrorModelcs objError = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":TYP", inputParameter.SettlementType, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The amount is sent as Varchar2, not as a number, so the procedure gets it as
                // text.
                parameters.Add(":SRSAMT", inputParameter.SRSAMT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":REFID", inputParameter.RefID, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":PEN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // A second output string next to ERRMSG. The code reads it only when no error is
                // reported.
                parameters.Add(":INCENTMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output,size: 500);
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string callstoredproc = "cp_tcs_summary.CHECK_ENROUTE_SRS";
                var gridReader = DbConnection.QueryMultiple(callstoredproc, param: parameters, commandType: CommandType.StoredProcedure);

                var Error = parameters.Get<string>("@ERRMSG");
                // Both output strings are read before branching. INCENTMSG may be null even on
                // success.
                var sucessmsg = parameters.Get<string>("@INCENTMSG");
                if (Error != null)
                {
                    objError.Status_Message = Error;
                    _result.Error = objError;
                }
                else
                {
                    // On success the Error object is still attached, carrying the INCENTMSG text
                    // in Status_Code and no Status_Message. Callers have to check Status_Message,
                    // not whether Error is null, to tell success from failure.
                    objError.Status_Code = sucessmsg;
                    _result.Error = objError;
                    // Unlike GetFleetBranch, an empty cursor is not treated as an error here. Zero
                    // rows gives an empty list with the success message still set.
                    _objEntity = gridReader.Read<EVDARIASummaryChkEnrouteSRSVM.EVDARIASummaryChkEnrouteSRSLIST>().ToList();
                    _result.evdaRiaSummaryChkEnrouteSRSLISTs = _objEntity;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the CHKDRIVERCHARGED check for a fleet branch and fleet number. The procedure
        /// reports only through ERRMSG, and no rows are mapped.
        /// </summary>
        public ErrorModelcs EVDARIASummaryChkDriverCharged(EVDARIASummaryRequestChkDriverChargedVM inputParameter)
        {
            try
            {
                ErrorModelcs _result = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":FLTBRN", inputParameter.FleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FLTNO", inputParameter.FleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string callstoredproc = "cp_tcs_summary.CHKDRIVERCHARGED";
                // No cursor is bound, so only the ERRMSG output matters after this call.
                var gridReader = DbConnection.QueryMultiple(callstoredproc, param: parameters, commandType: CommandType.StoredProcedure);

                var Error = parameters.Get<string>("@ERRMSG");
                // When ERRMSG is null the method returns a fresh ErrorModelcs with nothing set,
                // which is the pass outcome. A non-null value is copied into Status_Message.
                if (Error != null)
                {
                    _result.Status_Message = Error;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs the CHKFASTTAGAMT check for one reference id and reports only through ERRMSG. The
        /// result works the same way as in EVDARIASummaryChkDriverCharged.
        /// </summary>
        public ErrorModelcs EVDARIASummaryChkFasttagAmt(EVDARIASummaryRequestChkFasttagAmtVM inputParameter)
        {
            try
            {
                ErrorModelcs _result = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":REFID", inputParameter.RefID, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string callstoredproc = "cp_tcs_summary.CHKFASTTAGAMT";
                var gridReader = DbConnection.QueryMultiple(callstoredproc, param: parameters, commandType: CommandType.StoredProcedure);

                var Error = parameters.Get<string>("@ERRMSG");
                if (Error != null)
                {
                    _result.Status_Message = Error;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs VEH_INSP_CHK for a document type and a reference id. An empty ErrorModelcs means
        /// ERRMSG came back null, and a set Status_Message carries the procedure's text.
        /// </summary>
        public ErrorModelcs EVDARIASummaryChkVehInsp(EVDARIASummaryRequestChkVehIspVM inputParameter)
        {
            try
            {
                ErrorModelcs _result = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":TYP", inputParameter.DocType, OracleMappingType.Varchar2, ParameterDirection.Input);
                // This name is lower case, unlike the other parameters in this file. It is added
                // exactly as written.
                parameters.Add(":refId", inputParameter.RefID, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string callstoredproc = "cp_tcs_summary.VEH_INSP_CHK";
                var gridReader = DbConnection.QueryMultiple(callstoredproc, param: parameters, commandType: CommandType.StoredProcedure);

                var Error = parameters.Get<string>("@ERRMSG");
                if (Error != null)
                {
                    _result.Status_Message = Error;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        
        /// <summary>
        /// Gets fleet detail rows for a settlement type, branch activity, branch, region and ACNTR
        /// code through get_fltdtl. Like GetFleetBranch, it returns either an Error or a non-empty
        /// list.
        /// </summary>
        public EVDARIASummaryFleetNoVM.FleetDetailrList EVDARIASummaryGetFleetNo(EVDARIASummaryRequestFleetNoVM inputParameter)
        {
            try
            {
                EVDARIASummaryFleetNoVM.FleetDetailrList _result = new EVDARIASummaryFleetNoVM.FleetDetailrList();
                List<EVDARIASummaryFleetNoVM.FleetNumberList> _EVDARIASummaryFleetNoVMEntity = null;
                ErrorModelcs objError = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":typ", inputParameter.SettlementType, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Branch activity is the only integer input in this file. BranchActivity is bound
                // as Int32, while every other code is bound as Varchar2.
                parameters.Add(":brnact", inputParameter.BranchActivity, OracleMappingType.Int32, ParameterDirection.Input);
                parameters.Add(":brncd", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":rgncd", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":acntr", inputParameter.ACNTRCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":dtl_cur", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":errmsg", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string callstoredproc = "cp_tcs_summary.get_fltdtl";

                var gridReader = DbConnection.QueryMultiple(callstoredproc, param: parameters, commandType: CommandType.StoredProcedure);


                // The output is read with the same lower-case name used when it was added.
                var Error = parameters.Get<string>("@errmsg");
                if (Error != null)
                {
                    objError.Status_Message = Error;
                    _result.Error = objError;
                }
                else
                {
                    _EVDARIASummaryFleetNoVMEntity = gridReader.Read<EVDARIASummaryFleetNoVM.FleetNumberList>().ToList();
                    // An empty cursor becomes the message "no data found", in lower case, unlike
                    // "No Data Found" in GetFleetBranch. Callers that compare the text must allow
                    // for both spellings.
                    if(_EVDARIASummaryFleetNoVMEntity.Count==0)
                    {
                        objError.Status_Message = "no data found";
                        _result.Error = objError;
                    }
                    else
                    {
                        _result.fleetDetails = _EVDARIASummaryFleetNoVMEntity;
                    }
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Calls GETMNF_GETTRPTYP for one reference id. It returns the trip-type cursor rows and
        /// the MNFGLG output string.
        /// </summary>
        public EVDARIASummaryGetMNFGetTRPTYPVM.EVDARIASummaryGetMNFGetTRPTYPdata EVDARIASummaryGetMNFGetTRPTYPdata(EVDARIASummaryRequestGetMNFGetTRPTYPVM inputParameter)
        {
            try
            {
                EVDARIASummaryGetMNFGetTRPTYPVM.EVDARIASummaryGetMNFGetTRPTYPdata _result = new EVDARIASummaryGetMNFGetTRPTYPVM.EVDARIASummaryGetMNFGetTRPTYPdata();
                List<EVDARIASummaryGetMNFGetTRPTYPVM.EVDARIASummaryGetMNFGetTRPTYPList> _objEntity = null;
                ErrorModelcs objError = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":REFID", inputParameter.RefID, OracleMappingType.Varchar2, ParameterDirection.Input);
                // A sized output string, read after the call as the success value.
                parameters.Add(":MNFGLG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":TRPTYP_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string callstoredproc = "cp_tcs_summary.GETMNF_GETTRPTYP";
                var gridReader = DbConnection.QueryMultiple(callstoredproc, param: parameters, commandType: CommandType.StoredProcedure);
                // Both outputs are read before branching, and MNFGLG is used only when ERRMSG is
                // null.
                var Error = parameters.Get<string>("@ERRMSG");
                var sucessmsg = parameters.Get<string>("@MNFGLG");
                if (Error != null)
                {
                    objError.Status_Message = Error;
                    _result.Error = objError;
                }
                else
                {
                    // As in the enroute check, the Error object is attached on success, with
                    // MNFGLG in Status_Code and Status_Message left unset.
                    objError.Status_Code = sucessmsg;
                    _result.Error = objError;
                    // No emptiness check, so zero trip-type rows returns an empty list rather than
                    // an error.
                    _objEntity = gridReader.Read<EVDARIASummaryGetMNFGetTRPTYPVM.EVDARIASummaryGetMNFGetTRPTYPList>().ToList();
                    _result.evdaRiaSummaryGetMNFGetTRPTYPs = _objEntity;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// Calls GV_SUMMARY with settlement type, fleet number, user, branch and summary date. It
        /// returns the summary grid rows and a trip-to-date string.
        /// </summary>
        public EVDARIASummaryGVSummaryDataVM.EVDARIASummaryGridSummaryList EVDARIASummaryGridSummaryList(EVDARIASummaryRequestGVSummaryDataVM inputParameter)
        {
            try
            {
                EVDARIASummaryGVSummaryDataVM.EVDARIASummaryGridSummaryList _result = new EVDARIASummaryGVSummaryDataVM.EVDARIASummaryGridSummaryList();
                List<EVDARIASummaryGVSummaryDataVM.EVDARIASummaryGridSummary> _objEntity = null;
                ErrorModelcs objError = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":TYP", inputParameter.SettlementType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FLTNO", inputParameter.FleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // TRIP_TO_DATE is an output slot placed among the inputs. The procedure fills it,
                // and no input value is given.
                parameters.Add(":TRIP_TO_DATE", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":USER", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The summary date is sent as a Varchar2 string, so its text format has to match
                // what the procedure expects.
                parameters.Add(":SUMMDT", inputParameter.SummaryDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string callstoredproc = "cp_tcs_summary.GV_SUMMARY";
                var gridReader = DbConnection.QueryMultiple(callstoredproc, param: parameters, commandType: CommandType.StoredProcedure);
                var Error = parameters.Get<string>("@ERRMSG");
                // The trip-to-date text comes back through this output. It is used only on the
                // success path.
                var sucessmsg = parameters.Get<string>("@TRIP_TO_DATE");
                if (Error != null)
                {
                    objError.Status_Message = Error;
                    _result.Error = objError;
                }
                else
                {
                    // On success the trip-to-date value travels back in Error.Status_Code, so
                    // callers read it from the error object even when there is no error.
                    objError.Status_Code = sucessmsg;
                    _result.Error = objError;
                    // Empty grids are passed through as an empty list, not reported as an error.
                    _objEntity = gridReader.Read<EVDARIASummaryGVSummaryDataVM.EVDARIASummaryGridSummary>().ToList();
                    _result.evdaRiaSummaryGridSummaries = _objEntity;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Submits one settlement through BTNSUBMIT, sending identifiers, dates and every amount as
        /// separate parameters. Only ERRMSG comes back, so an ErrorModelcs without Status_Message
        /// means the procedure reported no error.
        /// </summary>
        public ErrorModelcs EVDARIASummarySaveData(EVDARIASummaryRequestSaveDataVMcs inputParameter)
        {
            try
            {
                ErrorModelcs _result = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":TYP", inputParameter.SettlementType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":VOUTYP", inputParameter.VouchertType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FLTNO", inputParameter.FleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":REFID", inputParameter.RefID, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Dates such as RefDate, TripToDate and SummaryDate are bound as Varchar2 text,
                // not as date types.
                parameters.Add(":REFDATE", inputParameter.RefDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TRPTODT", inputParameter.TripToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Rates, distances and money amounts are all bound as Double. Values such as
                // NetPay and ActTotal are sent as the caller computed them, and no totals are
                // worked out in this method.
                parameters.Add(":DSLRATE", inputParameter.ActDieselRate, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTENRT", inputParameter.ActEnroute, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":FIXLTRS", inputParameter.ActFixLtrs, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTKM", inputParameter.ActKM, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":MAXKM", inputParameter.ActMaxKM, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":DRVRCHRG", inputParameter.ActDriverChargeRate, OracleMappingType.Double, ParameterDirection.Input);
                // The parameter name is written as ":Toll" in mixed case, unlike its neighbours.
                // It is added exactly as written.
                parameters.Add(":Toll", inputParameter.ActTollAmt, OracleMappingType.Double, ParameterDirection.Input);

                parameters.Add(":DSLAMT", inputParameter.ActDieselAmt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTTRNST", inputParameter.ActTransit, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":PEN_DAMG", inputParameter.ActPeneltyDamage, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":PEN_DELY", inputParameter.ActPeneltyDelay, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":INCN_SAFE_DLY", inputParameter.ActIncnSafeDly, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":INCN_ON_TIME", inputParameter.ActIncenONTime, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTSRS", inputParameter.ActSRS, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTDET", inputParameter.ActDetention, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":PHOTOCPY", inputParameter.ActPhotoCopy, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTSTD", inputParameter.ActSTD, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTAMT", inputParameter.ActTotal, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTLOAD", inputParameter.ActLoading, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTUNLOAD", inputParameter.ActUNLoading, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":NETPAY", inputParameter.NetPay, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ENRTGEN", inputParameter.ActEnrouteGeneral, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":FOODBASE", inputParameter.ActFoodingBase, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":FOODTRNST", inputParameter.ActFoodingTransit, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":SUMMDT", inputParameter.SummaryDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":REFRFUEL", inputParameter.ActUnitFuel, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":USER", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TRPRTID", inputParameter.TripRouteId, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACYRCD", inputParameter.AcYearCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // ERRMSG is the only output. No row set comes back from the submit call.
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string callstoredproc = "cp_tcs_summary.BTNSUBMIT";
                var gridReader = DbConnection.QueryMultiple(callstoredproc, param: parameters, commandType: CommandType.StoredProcedure);

                var Error = parameters.Get<string>("@ERRMSG");
                // A non-null message is copied to Status_Message. A null message leaves the
                // returned object with no message set.
                if (Error != null)
                {
                    _result.Status_Message = Error;
                }
                return _result;
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
