/*
 * Sends one request's values to the Oracle stored procedure cp_erav_pkg.FINAL_SUBMIT and reports
 * back the message the procedure returns. The single method copies each field of the request model
 * into a named input parameter, adds one output parameter for the message, and runs the procedure
 * on the connection inherited from BaseRepository. After the call, it reads the output parameter
 * into a fresh ErrorModelcs, which is the method's only result. The class is partial, and this
 * file adds just this one operation to the repository.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        /// <summary>
        /// Builds the parameter set, runs the procedure once, and returns an ErrorModelcs whose
        /// Status_Message holds the procedure's message when one was produced. The request must not
        /// be null, because every field is read from it before any database work starts.
        /// </summary>
        public ErrorModelcs TripRunningAuthVoucherTEVAutoERAVFinalSave(TripRunningAuthVoucherSaveTevRequestVM inputParameter)
        {
            try
            {
                // Created up front so the method can return the same object whether or not the
                // procedure sets a message.
                ErrorModelcs error = new ErrorModelcs();

                // Dapper.Oracle's parameter bag lets each value carry an explicit Oracle type and
                // direction, which plain Dapper DynamicParameters cannot express.
                OracleDynamicParameters parameters = new OracleDynamicParameters();

                // Each parameter name matches an argument name of the procedure, and every one of
                // these is input-only, so the procedure never writes back into them.
                parameters.Add(":ERAV_FLG", inputParameter.ERAVFlag, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TYPE", inputParameter.Type, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ERAVTYP", inputParameter.ERAVType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FRMCITY", inputParameter.ERVfromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ROUTID", inputParameter.ERVrouteID, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Numeric values such as the FASTag toll amount and, in the next lines, the driver
                // mobile numbers are bound as Oracle Double rather than Varchar2. A mobile number
                // therefore reaches the procedure as a number, not as text.
                parameters.Add(":TOLL_FASTAG", inputParameter.ERVtollFasTag, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":DRVR1MOBNO", inputParameter.driver1MobNo, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":DRVR2MOBNO", inputParameter.driver2MobNo, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":FRMBRN", inputParameter.ERVfromBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The voucher number is also passed as a Double. The procedure receives it in
                // numeric form, alongside the text-typed fleet, driver and branch codes around it.
                parameters.Add(":VOUNO", inputParameter.ERVvoucherNo, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":DRVRCD1", inputParameter.driverCode1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DRVRCD2", inputParameter.driverCode2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":CLEANER", inputParameter.cleaner, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":VCITY", inputParameter.ERVvCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TOCITYBRN", inputParameter.ERVtoCityBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":NEXTBKGBRN", inputParameter.ERVnextBkgBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":EXPBKG", inputParameter.expBkg, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":EXPDLY", inputParameter.expDly, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":EXPNEXTBKG", inputParameter.expNextBkg, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The expense and estimate block from here through ESTTOT is all numeric. Each
                // figure is bound as a Double in the same order as the procedure's argument names.
                parameters.Add(":FLTEXP", inputParameter.fleetExp, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":DSLRATE", inputParameter.ERVDSLRate, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ESTENRT", inputParameter.ERVESTENRT, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ESTLTS", inputParameter.ERVESTLTS, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ESTKMPL", inputParameter.ERVESTKMPL, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":MAXKM", inputParameter.ERVMAXKM, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":DRVRCHRGS", inputParameter.ERVDRVRCHRGS, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ESTTOLL", inputParameter.ERVESTToll, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":DSLAMT", inputParameter.ERVDSLAmt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ESTTRANSIT", inputParameter.ERVESTTRANSIT, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ESTTOT", inputParameter.ERVESTTOT, OracleMappingType.Double, ParameterDirection.Input);
                // The paying branch sits between the estimate block and the advance amounts. It is
                // the one text value in that stretch.
                parameters.Add(":PAIDBRN", inputParameter.paidbrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ADVCASH", inputParameter.ERVadvCash, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ADVBANK", inputParameter.ERVadvBank, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":COST_CODE1", inputParameter.ERVcostCode1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":COST_CODE2", inputParameter.ERVcostCode2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":COST_CODE3", inputParameter.ERVcostCode3, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":COST_CODE_DESC1", inputParameter.ERVcostCodeDesc1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":COST_CODE_DESC2", inputParameter.ERVcostCodeDesc2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":COST_CODE_DESC3", inputParameter.ERVcostCodeDesc3, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":CONTRA1", inputParameter.ERVcontra1, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":CONTRA2", inputParameter.ERVcontra2, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":CONTRA3", inputParameter.ERVcontra3, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":FUELBRN1", inputParameter.ERVfuelBrn1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FUELBRN2", inputParameter.ERVfuelBrn2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FUELBRN3", inputParameter.ERVfuelBrn3, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ADVTOT", inputParameter.ERVADVTOT, OracleMappingType.Double, ParameterDirection.Input);
                // The user and login branch come from the request itself and are not looked up
                // here. Whatever the caller supplies is what the procedure records.
                parameters.Add(":USER", inputParameter.User, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":VEHNO", inputParameter.vehNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACTRATE1", inputParameter.ERVactRate1, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTQTY1", inputParameter.ERVactQty1, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTRATE2", inputParameter.ERVactRate2, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTQTY2", inputParameter.ERVactQty2, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTRATE3", inputParameter.ERVactRate3, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTQTY3", inputParameter.ERVactQty3, OracleMappingType.Double, ParameterDirection.Input);
                // Latitude and longitude go as Double and the location description as Varchar2.
                // Together they carry the position captured with the request.
                parameters.Add(":LAT", inputParameter.LAT, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":LNG", inputParameter.LNG, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":LOC", inputParameter.LOC, OracleMappingType.Varchar2, ParameterDirection.Input);

                // The vehicle date and time is passed as text, not as an Oracle DATE. Any parsing
                // of its format is left to the procedure.
                parameters.Add(":VEHDATETIME", inputParameter.vehDateTime, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DRVR_STATUS", inputParameter.DRVRSTATUS, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":GPS_STATUS", inputParameter.GPSSTATUS, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FRMSTATE", inputParameter.ERVfromState, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FRMDIST", inputParameter.ERVfromDist, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The from and to PIN codes are bound as Double. A leading zero in a PIN would not
                // survive this numeric binding.
                parameters.Add(":FRMPIN", inputParameter.ERVfromPIN, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":TOSTATE", inputParameter.ERVtoState, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TODIST", inputParameter.ERVtoDist, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TOPIN", inputParameter.ERVtoPIN, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":FRMPIN_AREA", inputParameter.ERVfromPINArea, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TOPIN_AREA", inputParameter.ERVtoPINArea, OracleMappingType.Varchar2, ParameterDirection.Input);

                

                //Include PayTM Changes
                parameters.Add(":PAYTMCASH", inputParameter.ERVpaytmCash, OracleMappingType.Double, ParameterDirection.Input);
                // Net cash and the PayTM mobile number follow PayTM cash as numeric inputs, like
                // the other amounts.
                parameters.Add(":NETCASH", inputParameter.ERVnetCash, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":PAYTMMOB", inputParameter.ERVpaytmMob, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ACTARRVL", inputParameter.actArrvl, OracleMappingType.Varchar2, ParameterDirection.Input);
                // VEHEXITDATE is filled from the same vehDateTime value already bound to
                // VEHDATETIME. The procedure therefore receives identical text for both arguments.
                parameters.Add(":VEHEXITDATE", inputParameter.vehDateTime, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The fuel adjustment amount is numeric. The item, supplier branch and supplier
                // code that follow are passed as text.
                parameters.Add(":FUELADJ", inputParameter.fuelAdj, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":ITEMCD", inputParameter.itemCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":SUPPBRN", inputParameter.suppBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":SUPPCD", inputParameter.suppCode, OracleMappingType.Varchar2, ParameterDirection.Input);





                // This is the only output parameter. It is given a size of 500 because Oracle
                // needs a buffer length for a Varchar2 output, and its input value is null since
                // the procedure only writes to it.
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Runs the procedure by name with CommandType.StoredProcedure, so Dapper issues a
                // procedure call rather than SQL text. Output parameters are populated once this
                // call returns.
                var outValue = DbConnection.QueryMultiple("cp_erav_pkg.FINAL_SUBMIT", parameters, commandType: CommandType.StoredProcedure);
                // Reads the message the procedure wrote into the ERRMSG output after execution.
                // The value is null when the procedure left it unset.
                var status_message = parameters.Get<string>("@ERRMSG");
                // A null message leaves Status_Message at whatever ErrorModelcs sets by default.
                // Only a non-null message is copied across.
                if (status_message != null)
                {
                    error.Status_Message = status_message;
                }
                // The caller gets the same object in both cases and must inspect Status_Message to
                // learn what the procedure reported.
                return error;
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact. No
                // ErrorModelcs is returned on failure, so database errors reach the caller as
                // exceptions.
                throw;
            }
        }
    }
}
