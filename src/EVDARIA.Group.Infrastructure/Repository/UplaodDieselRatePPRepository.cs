/*
 * Wraps the stored procedures of the Oracle package CP_UPLOAD_DIESEL_RATE using Dapper and
 * Dapper.Oracle, with one public method per procedure. Each method builds an
 * OracleDynamicParameters set from its request object, runs the procedure through QueryMultiple on
 * DbConnection, and then reads the MSG output string. A non-null MSG is taken as the procedure's
 * error and copied into an ErrorModelcs. Otherwise the lookup methods read the P_DATA ref cursor
 * into a typed list, and the action methods return only the error model, plus a reference id for
 * the upload. The class holds no state of its own beyond the connection, enforces no order between
 * its methods, and rethrows every exception unchanged.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Linq;
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.AudittrailModel;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM;
using EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Repository for the diesel-rate screen; each method takes a request object and returns a
    /// result that carries either rows or an ErrorModelcs, never raising for a procedure-reported
    /// error.
    /// </summary>
    public class UplaodDieselRatePPRepository : BaseRepository<UplaodDieselRatePPVM>, IUplaodDieselRatePPRepository
    {

        #region UplaodDieselRatePPBrnDtl
        /// <summary>
        /// Loads branch rows for a division, login branch and account value from
        /// CP_UPLOAD_DIESEL_RATE.BRN_DATA; on a reported error the list property stays unset and
        /// only Error is filled.
        /// </summary>
        public UplaodDieselRatePPBrnDataList UplaodDieselRatePPBrnDtl(UplaodDieselRatePPBrnDatareq inputParameter)
        {
            try
            {
                // Created up front but attached to the result only when the procedure reports a
                // message.
                ErrorModelcs errs = new ErrorModelcs();
                UplaodDieselRatePPBrnDataList purchregmst = new UplaodDieselRatePPBrnDataList();
                List<UplaodDieselRatePPBrnData> purchregmstitm = null;
                var parameters = new OracleDynamicParameters();
                // divCode is bound as a numeric Oracle type and the other inputs as Varchar2; the
                // procedure receives them by these names, so renaming a key here changes which
                // argument it gets.
                parameters.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_ACNTR", inputParameter.acCntr, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The rows come back through this ref cursor output rather than as a plain result
                // set, so Dapper must be given a RefCursor slot to read them from.
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // The 500 size caps the text the procedure can hand back; an output Varchar2 needs
                // an explicit size, or the message buffer has no room.
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                // QueryMultiple is used so the ref cursor can be read afterwards as a grid; the
                // stored procedure command type makes the name a procedure call rather than SQL
                // text.
                var sqlbrnDtl = DbConnection.QueryMultiple("CP_UPLOAD_DIESEL_RATE.BRN_DATA",
                    parameters,
                    commandType: System.Data.CommandType.StoredProcedure);
                // MSG is read only after execution, once the procedure has set its outputs.
                var obrnMsg = parameters.Get<string>("@MSG");
                // Any non-null MSG counts as failure, so a procedure that reports success must
                // leave MSG null for rows to be returned.
                if (obrnMsg != null)
                {
                    errs.Status_Message = obrnMsg;
                    purchregmst.Error = errs;
                }
                else
                {
                    // ToList materialises the cursor rows at once; an empty cursor gives an empty
                    // list, not null.
                    purchregmstitm = sqlbrnDtl.Read<UplaodDieselRatePPBrnData>().ToList();
                    purchregmst.uplaodDieselRatePPBrns = purchregmstitm;
                }

                // The caller tells success from failure by which property is set: the row list on
                // success, Error on failure.
                return purchregmst; 

            }
            catch (Exception)
            {

                // A bare throw rethrows with the original stack trace; nothing is logged or
                // wrapped here.
                throw;
            }
        }
        #endregion

        #region UplaodDieselRatePPAcntrDtl
        /// <summary>
        /// Same flow as the branch lookup, but calls CP_UPLOAD_DIESEL_RATE.ACNTR_DATA and also
        /// passes a region code, returning rows mapped to UplaodDieselRatePPacntrData.
        /// </summary>
        public UplaodDieselRatePPacntrDataList UplaodDieselRatePPAcntrDtl(UplaodDieselRatePPAcntrDatareq inputParameter)
        {
            try
            {
                ErrorModelcs errs = new ErrorModelcs();
                UplaodDieselRatePPacntrDataList purchregmst = new UplaodDieselRatePPacntrDataList();
                List<UplaodDieselRatePPacntrData> purchregmstitm = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The region code is the only input this lookup adds beyond those the branch
                // lookup sends.
                parameters.Add(":V_REGN", inputParameter.regionCd, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_ACNTR", inputParameter.acCntr, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                // Rows come from the P_DATA cursor, which is read below only when MSG stays null.
                var sqlbrnDtl = DbConnection.QueryMultiple("CP_UPLOAD_DIESEL_RATE.ACNTR_DATA",
                    parameters,
                    commandType: System.Data.CommandType.StoredProcedure);
                // The output is read through the parameter collection after execution, as in the
                // other methods.
                var obrnMsg = parameters.Get<string>("@MSG");
                if (obrnMsg != null)
                {
                    errs.Status_Message = obrnMsg;
                    purchregmst.Error = errs;
                }
                else
                {
                    // On success the error model is never attached, so Error keeps whatever
                    // default the result type gives it.
                    purchregmstitm = sqlbrnDtl.Read<UplaodDieselRatePPacntrData>().ToList();
                    purchregmst.uplaodDieselRatePPacntrs = purchregmstitm;
                }

                return purchregmst;

            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region UplaodDieselRatePPProceedBtn
        /// <summary>
        /// Runs CP_UPLOAD_DIESEL_RATE.PROCEED_BTN with a single effect-to date and returns only an
        /// ErrorModelcs; no rows are read even though QueryMultiple is used.
        /// </summary>
        public ErrorModelcs UplaodDieselRatePPProceedBtn(UplaodDieselRatePPProceedBtnreq inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                const string query = "CP_UPLOAD_DIESEL_RATE.PROCEED_BTN";
                var parameters = new OracleDynamicParameters();
                // The date goes in as Varchar2, so its text format is whatever the procedure
                // parses; no conversion happens here.
                parameters.Add(":V_EFD", inputParameter.effectToDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                // The returned reader is not read; the call is made for the procedure's side
                // effects and its MSG output.
                var multi = DbConnection.QueryMultiple(query, parameters, commandType: System.Data.CommandType.StoredProcedure);
                // A null MSG means the procedure reported nothing and the returned model carries
                // no Status_Message.
                var errormgs = parameters.Get<string>("@MSG");
                if (errormgs != null)
                {
                    err.Status_Message = errormgs;
                }
                else
                {
                }

                // The same ErrorModelcs instance is returned on both paths; only Status_Message
                // tells them apart.
                return err;
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region UplaodDieselRatePPUploadBtn
        /// <summary>
        /// Sends one rate record to CP_UPLOAD_DIESEL_RATE.BTN_UPLOAD and returns the reference id
        /// from P_REFID together with an error model.
        /// </summary>
        public UplaodDieselRatePPUploadDataList UplaodDieselRatePPUploadBtn(UplaodDieselRatePPUploadBtnreq inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // The result always gets an Error object below, on success as well as on failure,
                // unlike the list lookups.
                UplaodDieselRatePPUploadDataList upload = new UplaodDieselRatePPUploadDataList();
                // Every field of the request becomes one input parameter; the procedure matches
                // them by name, so each key must keep its exact spelling when the request model
                // changes.
                parameters.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_SUPCD", inputParameter.suppCd, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":V_PANNO", inputParameter.panNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.divCd, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.brnCd, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_SRNO", inputParameter.srNo, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":V_SRVCCD", inputParameter.srvcCd, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":V_CUSTBRN", inputParameter.custBrnCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_CCD", inputParameter.CustCd, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":V_SPLRCD", inputParameter.suppCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_SNAME", inputParameter.suppName, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_FRMLOC_TYP", inputParameter.fromLocTyp, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_FRMLOC", inputParameter.fromLoc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_TOLOC_TYP", inputParameter.toLocTyp, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_TOLOC", inputParameter.toLoc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // From here on several keys are written without the colon prefix; they are still
                // passed by these names to the same procedure call.
                parameters.Add("V_OWNRSHIP", inputParameter.ownrShip, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_PRODUCT", inputParameter.product, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_PRONAME", inputParameter.productName, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_UOM", inputParameter.UOM, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_VEHTYP", inputParameter.vehTyp, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_VEHNO", inputParameter.vehNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_FRMRNG", inputParameter.fromRange, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":V_TORNG", inputParameter.toRange, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_RATE", inputParameter.rate, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add("V_MINRT", inputParameter.minRate, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add("V_EFFFRM", inputParameter.effectFrom, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_EFFTO", inputParameter.effectTo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_APP_FLG", inputParameter.approvalFlag, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_APPRVD_BY", inputParameter.approvedBY, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_APPRVD_DT", inputParameter.approvedDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("LGNUSR", inputParameter.loginUser, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_DLYPOINTS", inputParameter.deliveryPoints, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add("V_CSTFLG", inputParameter.custFlag, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // Five UOM slots follow, each as a description, a unit and a rate, bound as
                // separate scalar inputs rather than an array.
                parameters.Add("V_UOM1_D", inputParameter.UOM1Desc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_UPM1", inputParameter.UOM1, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_RATE1", inputParameter.rate1, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add("V_UOM2_D", inputParameter.UOM2Desc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_UPM2", inputParameter.UOM2, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_RATE2", inputParameter.rate2, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add("V_UOM3_D", inputParameter.UOM3Desc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_UPM3", inputParameter.UOM3, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_RATE3", inputParameter.rate3, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add("V_UOM4_D", inputParameter.UOM4Desc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_UPM4", inputParameter.UOM4, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_RATE4", inputParameter.rate4, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add("V_UOM5_D", inputParameter.UOM5Desc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_UPM5", inputParameter.UOM5, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_RATE5", inputParameter.rate5, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add("V_RFLAG", inputParameter.routeFlag, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add("V_RCODE", inputParameter.routeCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The reference id comes back as a Varchar2 output of up to 500 characters.
                parameters.Add(":P_REFID", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                const string query = "CP_UPLOAD_DIESEL_RATE.BTN_UPLOAD";

                // The reader is not consumed; only the two outputs below are used.
                var multi = DbConnection.QueryMultiple(query, parameters, commandType: System.Data.CommandType.StoredProcedure);
                // Both outputs are fetched before the branch, so P_REFID is read even when MSG
                // reports an error, but it is stored only on success.
                var p_Refno = parameters.Get<string>("@P_REFID");
                var errormgs = parameters.Get<string>("@MSG");
                // With a message present, P_REFID on the result stays unset and only Error is
                // returned.
                if (errormgs != null)
                {
                    err.Status_Message = errormgs;
                    upload.Error = err;
                }
                else
                {
                    // On success the reference id is copied out and an ErrorModelcs with no
                    // message is attached, so callers can test Error.Status_Message without a null
                    // check on Error.
                    upload.P_REFID = p_Refno;
                    upload.Error = err;
                }

                return upload;
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region UplaodDieselRatePPBindData
        /// <summary>
        /// Takes no inputs from its request object and reads the rows of
        /// CP_UPLOAD_DIESEL_RATE.BIND_DATA into UplaodDieselRatePPBindData items.
        /// </summary>
        public UplaodDieselRatePPBindDataList UplaodDieselRatePPBindData(UplaodDieselRatePPBindDatareq inputParameter)
        {
            try
            {
                ErrorModelcs errs = new ErrorModelcs();
                UplaodDieselRatePPBindDataList purchregmst = new UplaodDieselRatePPBindDataList();
                List<UplaodDieselRatePPBindData> purchregmstitm = null;
                var parameters = new OracleDynamicParameters();
                // Only output parameters are added: the cursor holding rows and the message.
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var sqlbrnDtl = DbConnection.QueryMultiple("CP_UPLOAD_DIESEL_RATE.BIND_DATA",
                    parameters,
                    commandType: System.Data.CommandType.StoredProcedure);
                var obrnMsg = parameters.Get<string>("@MSG");
                if (obrnMsg != null)
                {
                    errs.Status_Message = obrnMsg;
                    purchregmst.Error = errs;
                }
                else
                {
                    // Column names in the cursor are mapped by Dapper onto matching properties of
                    // UplaodDieselRatePPBindData; columns with no match are skipped.
                    purchregmstitm = sqlbrnDtl.Read<UplaodDieselRatePPBindData>().ToList();
                    purchregmst.uplaodDieselRatePPBinds = purchregmstitm;
                }

                return purchregmst;

            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region UplaodDieselRatePPRblTypeData
        /// <summary>
        /// Loads rows for one branch from CP_UPLOAD_DIESEL_RATE.RBL_TYP, following the same
        /// cursor-and-message pattern as the other lookups.
        /// </summary>
        public UplaodDieselRatePPRblTypeDataList UplaodDieselRatePPRblTypeData(UplaodDieselRatePPRblTypereq inputParameter)
        {
            try
            {
                ErrorModelcs errs = new ErrorModelcs();
                UplaodDieselRatePPRblTypeDataList purchregmst = new UplaodDieselRatePPRblTypeDataList();
                List<UplaodDieselRatePPRblTypeData> purchregmstitm = null;
                var parameters = new OracleDynamicParameters();
                // The branch code is the only input passed to this procedure.
                parameters.Add(":V_BRN", inputParameter.brnCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);


                var sqlbrnDtl = DbConnection.QueryMultiple("CP_UPLOAD_DIESEL_RATE.RBL_TYP",
                    parameters,
                    commandType: System.Data.CommandType.StoredProcedure);
                // As elsewhere, a non-null message skips reading the cursor, so Error is set and
                // the row list is not.
                var obrnMsg = parameters.Get<string>("@MSG");
                if (obrnMsg != null)
                {
                    errs.Status_Message = obrnMsg;
                    purchregmst.Error = errs;
                }
                else
                {
                    purchregmstitm = sqlbrnDtl.Read<UplaodDieselRatePPRblTypeData>().ToList();
                    purchregmst.uplaodDieselRatePPRblTypes = purchregmstitm;
                }

                return purchregmst;

            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region UplaodDieselRatePPGridBind
        /// <summary>
        /// Loads grid rows for a login branch and a branch from CP_UPLOAD_DIESEL_RATE.BIND_GRID
        /// into UplaodDieselRatePPGridBindData items.
        /// </summary>
        public UplaodDieselRatePPGridBindDataList UplaodDieselRatePPGridBind(UplaodDieselRatePPGridBindreq inputParameter)
        {
            try
            {
                ErrorModelcs errs = new ErrorModelcs();
                UplaodDieselRatePPGridBindDataList purchregmst = new UplaodDieselRatePPGridBindDataList();
                List<UplaodDieselRatePPGridBindData> purchregmstitm = null;
                var parameters = new OracleDynamicParameters();
                // Two branch values are sent: the user's login branch and the branch whose grid is
                // wanted; they are bound as separate inputs.
                parameters.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.brnCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var sqlbrnDtl = DbConnection.QueryMultiple("CP_UPLOAD_DIESEL_RATE.BIND_GRID",
                    parameters,
                    commandType: System.Data.CommandType.StoredProcedure);
                var obrnMsg = parameters.Get<string>("@MSG");
                if (obrnMsg != null)
                {
                    errs.Status_Message = obrnMsg;
                    purchregmst.Error = errs;
                }
                else
                {
                    // Rows are read only on the success path; on failure the grid list stays
                    // unset.
                    purchregmstitm = sqlbrnDtl.Read<UplaodDieselRatePPGridBindData>().ToList();
                    purchregmst.uplaodDieselRatePPGridBinds = purchregmstitm;
                }

                return purchregmst;

            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region UplaodDieselRatePPAddBtn
        /// <summary>
        /// Adds one rate entry through CP_UPLOAD_DIESEL_RATE.BTN_ADD and returns only the error
        /// model, with no reference id.
        /// </summary>
        public ErrorModelcs UplaodDieselRatePPAddBtn(UplaodDieselRatePPAddBtnreq inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                const string query = "CP_UPLOAD_DIESEL_RATE.BTN_ADD";
                // Fourteen inputs are bound from the request, with division, service and rate as
                // numeric types and the rest as Varchar2.
                parameters.Add(":V_PANNO", inputParameter.panNo, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.divCd, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.brnCd, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_SRVC", inputParameter.srvc, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":V_SUPCD", inputParameter.suppCd, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_SUPNAME", inputParameter.suppName, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_LOC", inputParameter.loc, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_RATE", inputParameter.rate, OracleMappingType.Double, System.Data.ParameterDirection.Input);
                parameters.Add(":V_FRMEFF", inputParameter.fromEff, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_TOEFF", inputParameter.toEff, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":LGNUSR", inputParameter.loginUser, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.loginbrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_FUEL", inputParameter.fuel, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                // The returned reader is left unread; the outcome depends solely on the MSG
                // output.
                var multi = DbConnection.QueryMultiple(query, parameters, commandType: System.Data.CommandType.StoredProcedure);
                var errormgs = parameters.Get<string>("@MSG");
                if (errormgs != null)
                {
                    err.Status_Message = errormgs;
                }
                else
                {
                }
                // Callers see success as a returned model whose Status_Message was never set here.
                return err;
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region UplaodDieselRatePPBtnUpd

        /// <summary>
        /// Sends many rate rows in one call to CP_UPLOAD_DIESEL_RATE.BTN_UPD by turning the request
        /// list into parallel PL/SQL associative arrays, one per column, while branch and login
        /// values go as scalars.
        /// </summary>
        public ErrorModelcs UplaodDieselRatePPBtnUpd(UplaodDieselRatePPBtnUpdreq inputParameter)
        {
            try
            {
                // Each column array is projected from the same list in the same order, so index i
                // of every array belongs to the same request row; for example two rows give six
                // arrays of length 2. A null or empty list makes every array null.
                var V_RATE = inputParameter.pPBtnUpdreqLists != null && inputParameter.pPBtnUpdreqLists.Count > 0 ? inputParameter.pPBtnUpdreqLists.Select(s => s.V_RATE).ToArray() : null;
                var V_NW_FRMEFF = inputParameter.pPBtnUpdreqLists != null && inputParameter.pPBtnUpdreqLists.Count > 0 ? inputParameter.pPBtnUpdreqLists.Select(s => s.V_NW_FRMEFF).ToArray() : null;
                var V_NW_TOEFF = inputParameter.pPBtnUpdreqLists != null && inputParameter.pPBtnUpdreqLists.Count > 0 ? inputParameter.pPBtnUpdreqLists.Select(s => s.V_NW_TOEFF).ToArray() : null;
                var V_SUPCD = inputParameter.pPBtnUpdreqLists != null && inputParameter.pPBtnUpdreqLists.Count > 0 ? inputParameter.pPBtnUpdreqLists.Select(s => s.V_SUPCD).ToArray() : null;
                var V_FRMEFF = inputParameter.pPBtnUpdreqLists != null && inputParameter.pPBtnUpdreqLists.Count > 0 ? inputParameter.pPBtnUpdreqLists.Select(s => s.V_FRMEFF).ToArray() : null;
                var V_FUEL = inputParameter.pPBtnUpdreqLists != null && inputParameter.pPBtnUpdreqLists.Count > 0 ? inputParameter.pPBtnUpdreqLists.Select(s => s.V_FUEL).ToArray() : null;
                // Created after the arrays are built, so a failure in the projections throws
                // before any parameter is bound.
                ErrorModelcs err = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                // PLSQLAssociativeArray binds the whole array as one index-by table argument; the
                // procedure reads row i from each table by the same index.
                parameters.Add(":V_RATE", V_RATE, OracleMappingType.Double, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // These three values are single scalars shared by every row in the batch.
                parameters.Add(":V_BRN", inputParameter.branch, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":LGNUSR", inputParameter.loginUser, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The date columns are sent as Varchar2 arrays, so their text form must match what
                // the procedure expects for every row.
                parameters.Add(":V_NW_FRMEFF", V_NW_FRMEFF, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_NW_TOEFF", V_NW_TOEFF, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_SUPCD", V_SUPCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_FRMEFF", V_FRMEFF, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_FUEL", V_FUEL, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                const string query = "CP_UPLOAD_DIESEL_RATE.BTN_UPD";

                // The whole batch goes in a single round trip; the reader is not consumed.
                var multi = DbConnection.QueryMultiple(query, parameters, commandType: System.Data.CommandType.StoredProcedure);
                // One message covers the batch, so the result cannot say which row failed.
                var errormgs = parameters.Get<string>("@MSG");
                if (errormgs != null)
                {
                    err.Status_Message = errormgs;
                }
                else
                {
                }
                // The returned model gives no per-row outcome, only the single message, if any.
                return err;
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region UplaodDieselRatePPSuppCodeData
        /// <summary>
        /// Looks up supplier rows by supplier code and branch through CP_UPLOAD_DIESEL_RATE.SUPP_CD
        /// and returns them in UplaodDieselRatePPSuppCodeList.
        /// </summary>
        public UplaodDieselRatePPSuppCodeList UplaodDieselRatePPSuppCodeData(UplaodDieselRatePPSuppCodereq inputParameter)
        {
            try
            {
                ErrorModelcs errs = new ErrorModelcs();
                UplaodDieselRatePPSuppCodeList purchregmst = new UplaodDieselRatePPSuppCodeList();
                List<UplaodDieselRatePPSuppCode> purchregmstitm = null;
                var parameters = new OracleDynamicParameters();
                // The supplier code is bound as Varchar2 here, while the upload method sends a
                // supplier code as a number under another key.
                parameters.Add(":V_SUPCD", inputParameter.suppCode, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.Branch, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var sqlbrnDtl = DbConnection.QueryMultiple("CP_UPLOAD_DIESEL_RATE.SUPP_CD",
                    parameters,
                    commandType: System.Data.CommandType.StoredProcedure);
                var obrnMsg = parameters.Get<string>("@MSG");
                if (obrnMsg != null)
                {
                    errs.Status_Message = obrnMsg;
                    purchregmst.Error = errs;
                }
                else
                {
                    // On success the cursor rows become the supplier list; an empty cursor yields
                    // an empty list.
                    purchregmstitm = sqlbrnDtl.Read<UplaodDieselRatePPSuppCode>().ToList();
                    purchregmst.uplaodDieselRatePPSupps = purchregmstitm;
                }

                return purchregmst;

            }
            catch (Exception)
            {

                // Exceptions from the database or from mapping reach the caller unchanged, as in
                // every method of this class.
                throw;
            }
        }
        #endregion
    }
}
