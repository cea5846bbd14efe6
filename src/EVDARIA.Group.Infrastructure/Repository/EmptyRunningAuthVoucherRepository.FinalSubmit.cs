/*
 * Runs the final-submit step for a voucher by passing the fields of an
 * EmptyRunningAuthVoucherReqFinalSubmit request to the Oracle stored procedure
 * cp_erav_pkg.FINAL_SUBMIT through Dapper and Dapper.Oracle. One parameter bag carries every
 * request value as an input plus a single ERRMSG output slot. The procedure is run through
 * QueryMultiple, the reader is disposed without reading any result set, and then the output text
 * is read back. The only result the caller gets is an ErrorModelcs whose Status_Message holds that
 * text when the procedure set one. The class is partial, so this method shares its database
 * connection and base-repository setup with the other parts of EmptyRunningAuthVoucherRepository.
 */
using System;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Common.RequestModel.EmptyRunningAuthVoucherRequestVM;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RequestViewModel;
using System.Data.Common;
using static Dapper.SqlMapper;
using Dapper.Oracle;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EmptyRunningAuthVoucherRepository : BaseRepository<EmptyRunningAuthVoucherDataVM>, IEmptyRunningAuthVoucherRepository
    {
        /// <summary>
        /// Copies each request property into an Oracle parameter, executes the procedure on the
        /// repository's DbConnection, and turns the procedure's ERRMSG output into the returned
        /// model. No validation or conversion happens here, so null or out-of-range request values
        /// go straight to the procedure, and any database failure surfaces as an exception to the
        /// caller.
        /// </summary>
        public ErrorModelcs EmptyRunningAuthVoucherFinalSubmit(EmptyRunningAuthVoucherReqFinalSubmit inputParameter)
        {
            try
            {
                // The model returned in every non-exception path. If the procedure sets no
                // message, the caller gets it with Status_Message left at its default.
                ErrorModelcs _errorModel = new ErrorModelcs();
                // Despite its name, this bag holds all the input values as well as the one output,
                // and the procedure call reads its arguments from it.
                OracleDynamicParameters _outputdata = new OracleDynamicParameters();

                #region Input Para

                // Each entry pairs a procedure argument name with the request value and an Oracle
                // type. The caller must supply every field, because entries are added
                // unconditionally, even when a value is null.
                _outputdata.Add(":ERAV_FLG", inputParameter.ERAVFlag, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":TYPE", inputParameter.Type, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":ERAVTYP", inputParameter.ERAVType, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FRMCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":ROUTID", inputParameter.routeID, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Fields mapped as Double travel as Oracle numbers. Fields mapped as Varchar2
                // travel as text, including date and time values such as vehDateTime, actArrvl and
                // vehexitDt, so their format is whatever the caller sent.
                _outputdata.Add(":TOLL_FASTAG", inputParameter.tollFasTag, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":DRVR1MOBNO", inputParameter.driver1MobNo, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":DRVR2MOBNO", inputParameter.driver2MobNo, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":FRMBRN", inputParameter.fromBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":VOUNO", inputParameter.voucherNo, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":DRVRCD1", inputParameter.driverCode1, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":DRVRCD2", inputParameter.driverCode2, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":CLEANER", inputParameter.cleaner, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":VCITY", inputParameter.vCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":TOCITYBRN", inputParameter.toCityBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":NEXTBKGBRN", inputParameter.nextBkgBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":EXPBKG", inputParameter.expBkg, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":EXPDLY", inputParameter.expDly, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":EXPNEXTBKG", inputParameter.expNextBkg, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FLTEXP", inputParameter.fleetExp, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":DSLRATE", inputParameter.DSLRate, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ESTENRT", inputParameter.ESTENRT, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ESTLTS", inputParameter.ESTLTS, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ESTKMPL", inputParameter.ESTKMPL, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":MAXKM", inputParameter.MAXKM, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":DRVRCHRGS", inputParameter.DRVRCHRGS, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ESTTOLL", inputParameter.ESTToll, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":DSLAMT", inputParameter.DSLAmt, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ESTTRANSIT", inputParameter.ESTTRANSIT, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ESTTOT", inputParameter.ESTTOT, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":PAIDBRN", inputParameter.paidbrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":ADVCASH", inputParameter.advCash, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ADVBANK", inputParameter.advBank, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":COST_CODE1", inputParameter.costCode1, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":COST_CODE2", inputParameter.costCode2, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":COST_CODE3", inputParameter.costCode3, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":COST_CODE_DESC1", inputParameter.costCodeDesc1, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":COST_CODE_DESC2", inputParameter.costCodeDesc2, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":COST_CODE_DESC3", inputParameter.costCodeDesc3, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":CONTRA1", inputParameter.contra1, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":CONTRA2", inputParameter.contra2, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":CONTRA3", inputParameter.contra3, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":FUELBRN1", inputParameter.fuelBrn1, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FUELBRN2", inputParameter.fuelBrn2, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FUELBRN3", inputParameter.fuelBrn3, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":ADVTOT", inputParameter.ADVTOT, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":USER", inputParameter.User, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":VEHNO", inputParameter.vehNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":ACTRATE1", inputParameter.actRate1, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ACTQTY1", inputParameter.actQty1, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ACTRATE2", inputParameter.actRate2, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ACTQTY2", inputParameter.actQty2, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ACTRATE3", inputParameter.actRate3, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ACTQTY3", inputParameter.actQty3, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":LAT", inputParameter.LAT, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":LNG", inputParameter.LNG, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":LOC", inputParameter.LOC, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":VEHDATETIME", inputParameter.vehDateTime, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":DRVR_STATUS", inputParameter.driverStatus, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":GPS_STATUS", inputParameter.GPSStatus, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FRMSTATE", inputParameter.fromState, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FRMDIST", inputParameter.fromDist, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FRMPIN", inputParameter.fromPIN, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":TOSTATE", inputParameter.toState, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":TODIST", inputParameter.toDist, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":TOPIN", inputParameter.toPIN, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":FRMPIN_AREA", inputParameter.fromPINArea, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":TOPIN_AREA", inputParameter.toPINArea, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":PAYTMCASH", inputParameter.paytmCash, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":NETCASH", inputParameter.netCash, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":PAYTMMOB", inputParameter.paytmMob, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":ACTARRVL", inputParameter.actArrvl, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":VEHEXITDATE", inputParameter.vehexitDt, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":FUELADJ", inputParameter.fuelAdj, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":ITEMCD", inputParameter.itemCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":SUPPBRN", inputParameter.suppBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":SUPPCD", inputParameter.suppCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":V_RECAMT", inputParameter.V_RECAMT, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":P_FUEL_CARD_NO", inputParameter.P_FUEL_CARD_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":P_DEF_SUPP_1", inputParameter.P_DEF_SUPP_1, OracleMappingType.Varchar2, ParameterDirection.Input);
                _outputdata.Add(":P_EST_DEF_LTS_1", inputParameter.P_EST_DEF_LTS_1, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":P_EST_DEF_AMT_1", inputParameter.P_EST_DEF_AMT_1, OracleMappingType.Double, ParameterDirection.Input);
                _outputdata.Add(":FUEL_REF", inputParameter.FUEL_REF, OracleMappingType.Varchar2, ParameterDirection.Input);

                // The only output parameter. It starts as null, and size reserves room for up to
                // 1000 characters of returned text, which Oracle needs in order to bind a
                // variable-length output string.
                _outputdata.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 1000);

                #endregion
                // The package-qualified name is resolved on the database side.
                // CommandType.StoredProcedure below makes Dapper send it as a procedure call
                // rather than as SQL text.
                string Storeprocedurename = "cp_erav_pkg.FINAL_SUBMIT";
                GridReader multidata;
                string ErrorStatement;
                // QueryMultiple executes the procedure and returns a reader over any result sets.
                // This method never reads those sets; the call exists to run the procedure and
                // capture its output parameter.
                multidata = DbConnection.QueryMultiple(Storeprocedurename, _outputdata, commandType: CommandType.StoredProcedure);
                // Disposing the GridReader closes the underlying data reader, which is when Dapper
                // copies output parameter values back into the bag. Reading ERRMSG before this
                // point would not see the procedure's value.
                multidata.Dispose();
                // Reads back the text the procedure wrote into its ERRMSG output. It is null when
                // the procedure left the output unset.
                ErrorStatement = _outputdata.Get<string>("@ERRMSG");
                // Any non-null text is copied as is, whatever it says. The method does not
                // distinguish an error message from other text, so the caller must interpret
                // Status_Message. When the value is null, nothing is changed and the model keeps
                // its default status.
                if ((ErrorStatement != null))
                {
                    _errorModel.Status_Message = ErrorStatement;
                }
                else
                {
                }

                // The same model instance is returned whether or not a message was set, so an
                // unset Status_Message is the caller's signal that the procedure reported nothing.
                return _errorModel;
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack trace intact. No
                // logging or wrapping happens, so connection or procedure errors reach the caller
                // unchanged.
                throw;
            }
        }
    }
}
