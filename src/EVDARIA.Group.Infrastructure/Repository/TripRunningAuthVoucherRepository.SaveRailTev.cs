/*
 * Saves a rail TEV record by passing one request object to the Oracle stored procedure
 * CP_TEV_IBL_OBL.SAVE_RAIL_TEV through Dapper. The method splits the request's list of per-row
 * entries into six parallel column arrays and binds them as PL/SQL associative arrays, alongside a
 * long run of scalar input values and one output parameter for an error message. After the call, a
 * non-null message from that output is copied into the returned ErrorModelcs, which is the
 * method's only result to the caller. The only state it uses is the repository's DbConnection, and
 * it makes a single database call.
 */
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Common.ExtensionMethod;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.ResponseModel;
using EVDARIA.Group.Common.StoreProcCollection;
using EVDARIA.Group.Common.ViewModels.RequestModels;
using EVDARIA.Group.Common.ViewModels.ResponseModels;
using EVDARIA.Group.Core.DataAccess.Models;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Infrastructure.Configuration;
using System;
using System.Data;
using System.Linq;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {

        /// <summary>
        /// Builds every bind value from inputParameter, runs the procedure once, and reports the
        /// procedure's message through Status_Message of a new ErrorModelcs. Callers must check
        /// that property for errors the procedure reports, while database or driver failures still
        /// arrive as exceptions.
        /// </summary>
        public ErrorModelcs TripRunningAuthVoucherSaveRailTev(TripRunningAuthVoucherSaveRailTevRequestVM inputParameter)
        {
            // Any exception raised while building parameters or calling the database leaves this
            // block unchanged through the catch below.
            try
            {
                // The six row-level columns start as null so that, when no rows are supplied, the
                // array parameters below are bound with null values rather than with empty arrays.
                string[] FRMBRN = null;
                string[] TOBRN = null;
                string[] CLNNO = null;
                string[] CLNDT = null;
                string[] SHDLYDT = null;
                double[] WGT = null;

                // Arrays are built only when the list exists and has at least one element; a null
                // list and an empty list are treated the same way, and both leave all six arrays
                // null.
                if (inputParameter.saveRailTevReqs != null && inputParameter.saveRailTevReqs.Count > 0)
                {
                    // Each projection walks saveRailTevReqs in the same order, so position i in
                    // every array describes the same row. For example, with two rows each array
                    // has length 2, and FRMBRN[1], CLNNO[1] and WGT[1] all come from the second
                    // row. A new row column needs another projection over the same list here to
                    // keep that alignment.
                    FRMBRN = (from s in inputParameter.saveRailTevReqs select s.FRMBRN).ToArray();
                    TOBRN = (from s in inputParameter.saveRailTevReqs select s.TOBRN).ToArray();
                    CLNNO = (from s in inputParameter.saveRailTevReqs select s.CLNNO).ToArray();
                    CLNDT = (from s in inputParameter.saveRailTevReqs select s.CLNDT).ToArray();
                    SHDLYDT = (from s in inputParameter.saveRailTevReqs select s.SHDLYDT).ToArray();
                    WGT = (from s in inputParameter.saveRailTevReqs select s.WGT).ToArray();
                }

                // The result object is created before any database work; only its Status_Message
                // is filled in later, and only when the procedure returns a message.
                ErrorModelcs errormodel = new ErrorModelcs();
                // One parameter collection carries every input and the single output for the call;
                // each Add gives a name, a value, an Oracle type and a direction.
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // Scalar inputs are taken directly from properties of inputParameter, with no
                // conversion or validation here; the trailing null arguments leave the remaining
                // optional settings, such as size and collection type, unset.
                parameters.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":TRIPTYP", inputParameter.tripType, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":BRNCD", inputParameter.branch, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                // The six row columns are bound as PL/SQL associative arrays rather than as
                // scalars, so the procedure receives the whole list in one call instead of being
                // invoked once per row; text columns use Varchar2 as their element type.
                parameters.Add(":FRMBRN", FRMBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":TOBRN", TOBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":CLNNO", CLNNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":CLNDT", CLNDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":SHDLYDT", SHDLYDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // WGT is the only array bound as Double, matching its double[] source; the date
                // columns CLNDT and SHDLYDT above travel as strings, so whatever format the
                // request carries is passed through unchanged.
                parameters.Add(":WGT", WGT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // From here the parameters are scalar again, each taken straight from one request
                // property.
                parameters.Add(":ITMCD", inputParameter.itemCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":SUPPBRN", inputParameter.suppBrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":SUPPCODE", inputParameter.suppCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FUELADJ", inputParameter.fuelAdj, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":USER", inputParameter.User, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FRMCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ROUTID", inputParameter.routeID, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FRMSTATE", inputParameter.fromState, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FRMDIST", inputParameter.fromDist, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FRMPIN", inputParameter.fromPIN, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":TOSTATE", inputParameter.toState, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":TODIST", inputParameter.toDist, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":TOPIN", inputParameter.toPIN, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FRMPINAREA", inputParameter.fromPINArea, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":TOPINAREA", inputParameter.toPINArea, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ROUNDREFID", inputParameter.roundRefID, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":DRVR1MOBNO", inputParameter.driver1MobNo, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":DRVR2MOBNO", inputParameter.driver2MobNo, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":PAYTMCASH", inputParameter.paytmCash, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":NETCASH", inputParameter.netCash, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":PAYTMMOB", inputParameter.paytmMob, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":DRVR1", inputParameter.driverCode1, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":DRVR2", inputParameter.driverCode2, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ERAVRREFID", inputParameter.ERAVRefId, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":CLEANER", inputParameter.cleaner, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":VCITY", inputParameter.vCity, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":TOCITYBRN", inputParameter.toCityBrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":NEXTBKGBRN", inputParameter.nextBkgBrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":DSLRATE", inputParameter.DSLRate, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ESTENRT", inputParameter.ESTENRT, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ESTLTS", inputParameter.ESTLTS, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ESTKMPL", inputParameter.ESTKMPL, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":MAXKM", inputParameter.MAXKM, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":DRVRCHRGS", inputParameter.DRVRCHRGS, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ESTTOLL", inputParameter.ESTToll, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":DSLAMT", inputParameter.DSLAmt, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ESTTRANSIT", inputParameter.ESTTRANSIT, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ADVCASH", inputParameter.advCash, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ADVBANK", inputParameter.advBank, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                // The cost code, description, contra and fuel branch values come in numbered sets
                // of three, and each member is bound as its own scalar parameter rather than as
                // part of an array.
                parameters.Add(":COST_CODE1", inputParameter.costCode1, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":COST_CODE2", inputParameter.costCode2, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":COST_CODE3", inputParameter.costCode3, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":COST_CODE_DESC1", inputParameter.costCodeDesc1, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":COST_CODE_DESC2", inputParameter.costCodeDesc2, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":COST_CODE_DESC3", inputParameter.costCodeDesc3, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":CONTRA1", inputParameter.contra1, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":CONTRA2", inputParameter.contra2, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":CONTRA3", inputParameter.contra3, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FUELBRN1", inputParameter.fuelBrn1, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FUELBRN2", inputParameter.fuelBrn2, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":FUELBRN3", inputParameter.fuelBrn3, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                // ADVTOT is sent as given and is not computed here from advCash and advBank, so
                // any total must already be consistent in the request.
                parameters.Add(":ADVTOT", inputParameter.ADVTOT, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ESTLOAD", inputParameter.ESTLOAD, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ESTUNLOAD", inputParameter.ESTUNLOAD, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":RAILBRN", inputParameter.railbrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":BNKCD", inputParameter.bankCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":CHQNO", inputParameter.chqNO, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":CHQDT", inputParameter.chqDt, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":BNKACNO", inputParameter.bankAcNo, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":VEHNO", inputParameter.vehNo, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                // Revenue, estimate and percentage figures are likewise passed as supplied; the
                // method derives none of them.
                parameters.Add(":REVENU", inputParameter.REVENU, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ESTTOT", inputParameter.ESTTOT, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":DIRCOSTPER", inputParameter.DIRCOSTPER, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":CONTRI", inputParameter.CONTRI, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ESTMARPER", inputParameter.ESTMARPER, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":TPROUT", inputParameter.TPROUT, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                // Actual rate and quantity are sent as three numbered pairs of Double values; no
                // arithmetic is done on them here, so any product or total is left to the
                // procedure.
                parameters.Add(":ACTRATE1", inputParameter.actRate1, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ACTQTY1", inputParameter.actQty1, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ACTRATE2", inputParameter.actRate2, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ACTQTY2", inputParameter.actQty2, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ACTRATE3", inputParameter.actRate3, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ACTQTY3", inputParameter.actQty3, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":ACTARRVL", inputParameter.actArrvl, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":CONTRA5", inputParameter.CONTRA5, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":LAT", inputParameter.LAT, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":LNG", inputParameter.LNG, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":LOC", inputParameter.LOC, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":VEHDATETIME", inputParameter.vehDateTime, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, null);
                parameters.Add(":TOLL_FASTAG", inputParameter.tollFasTag, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, null);


                // ERRMSG is the only output parameter, sized at 500 so room is set aside for the
                // returned message text; the check below treats a null result as no message.
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, (int?)500);

                // The string is a package-qualified procedure name, not SQL text, because the call
                // below runs it with CommandType.StoredProcedure.
                string sql = "CP_TEV_IBL_OBL.SAVE_RAIL_TEV";
                // The call runs on the repository's DbConnection with no transaction and the
                // default command timeout, since both of those arguments are passed as null.
                var multi = DbConnection.QueryMultiple(sql, parameters, null, null,
                       CommandType.StoredProcedure);
                // The text read from the ERRMSG output decides what the caller sees: when the
                // procedure sets a message, that text is returned in Status_Message, and when it
                // sets nothing, the model comes back without one.
                string CommonErr = parameters.Get<string>("@ERRMSG");

                // Only a non-null message is copied, so when none is returned, Status_Message
                // keeps whatever value the new ErrorModelcs starts with.
                if (CommonErr != null)
                {
                    errormodel.Status_Message = CommonErr;
                }

                // The same model is returned in both cases, so callers tell the outcomes apart
                // only by inspecting Status_Message.
                return errormodel;
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // Oracle or connection errors reach the caller as they were raised instead of
                // being turned into a Status_Message.
                throw;
            }
        }
    }
}
