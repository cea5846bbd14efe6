/*
 * Runs four Oracle stored procedures in one package and turns their outputs into response objects.
 * Each method binds request fields as input parameters, declares output parameters, executes the
 * procedure with Dapper's QueryMultiple on the inherited DbConnection, then checks the ERRMSG
 * output. A non-null ERRMSG is reported through an ErrorModelcs on the result. Otherwise the
 * procedure's values are copied over: two cursor row sets for ERVPROCEED, and scalar output values
 * for the other three. Exceptions are never caught for handling; they are rethrown to the caller.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherERVProceedVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherEmpTripDtlVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherHappyCarVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherVendorRateDSLVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        /// <summary>
        /// Binds six string filters and runs ERVPROCEED. On success it returns two row lists; if
        /// the procedure reports a message, it returns only an Error. The result object is created
        /// before the call, so the caller gets a non-null object whenever no exception is thrown.
        /// </summary>
        public TripRunningAuthVoucherERVProceedList getTripRunningAuthVoucherERVProceed(TripRunningAuthVoucherERVProceedRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                TripRunningAuthVoucherERVProceedList outputlist = new TripRunningAuthVoucherERVProceedList();
                // The two lists are assigned only in the success branch, so on the error path the
                // result's list properties are never set here.
                List<TripRunningAuthVoucherERVProceedDtl> voucherERVProceedDtlsList = null;
                List<TripRunningAuthVoucherERVProceedpaid> voucherERVProceedpaidsList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();

                // Request values are passed unchanged. No trimming, defaulting or validation
                // happens before the procedure receives them.
                parameters.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":FRMCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":TOCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":NEXTBKGBRN", inputParameter.nextBkgBrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":ERAVTOBRANCH", inputParameter.eravToBrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);


                // Each ref cursor comes back as a result set of the QueryMultiple reader, in the
                // order declared here. The Read calls below depend on that order.
                parameters.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":PAIDBRN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // ERRMSG is a Varchar2 output with a 500-character buffer, so the procedure's
                // message must fit within that size.
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);


                try
                {
                    String spName = "CP_TEV_IBL_OBL.ERVPROCEED";
                    // Running the procedure fills the output parameters. ERRMSG is checked
                    // straight afterwards, so the cursor sets are read only when no message came
                    // back.
                    var result = DbConnection.QueryMultiple(spName, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    // Parameters are added with a ':' prefix but read with '@'. The Dapper
                    // parameter collection strips either leading prefix when it matches names, so
                    // both refer to the same parameter.
                    var ErrMsg = parameters.Get<string>("@ERRMSG");
                    if (ErrMsg != null)
                    {
                        errorModel.Status_Message = ErrMsg;
                        outputlist.Error = errorModel;
                    }
                    else
                    {
                        // The first Read consumes DTL_CUR and the second consumes PAIDBRN_CUR.
                        // Swapping them would map each cursor's columns onto the other row type.
                        // ToList materialises each set before the next Read.
                        voucherERVProceedDtlsList = result.Read<TripRunningAuthVoucherERVProceedDtl>().ToList();
                        voucherERVProceedpaidsList = result.Read<TripRunningAuthVoucherERVProceedpaid>().ToList();

                        outputlist.voucherERVProceedDtls = voucherERVProceedDtlsList;
                        outputlist.voucherERVProceedpaids = voucherERVProceedpaidsList;
                    }
                }
                catch (Exception)
                {
                    // Both the inner and outer handlers use a bare throw. Any database or mapping
                    // exception reaches the caller with its original stack trace, and no Error
                    // object is built for it.
                    throw;
                }


                return outputlist;
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Sends route and fleet identifiers and returns ten numeric values as scalar fields
        /// instead of rows: MAXKM plus nine output-only values.
        /// </summary>
        public TripRunningAuthVoucherEmpTripDtlList getTripRunningAuthVoucherEmpTripDtl(TripRunningAuthVoucherEmpTripDtlRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                TripRunningAuthVoucherEmpTripDtlList outputlist = new TripRunningAuthVoucherEmpTripDtlList();
                OracleDynamicParameters parameters = new OracleDynamicParameters();


                parameters.Add(":FRMBRN", inputParameter.fromBrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":TOBRN", inputParameter.toBrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":FLTBRN", inputParameter.fleetBrn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":LDFLAG", inputParameter.ldFlag, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":TO_CITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                // MAXKM is InputOutput. The request value goes in, and whatever the procedure
                // leaves in it is read back, so the returned MAXKM can differ from the value sent.
                parameters.Add(":MAXKM", inputParameter.MAXKM, OracleMappingType.Double, ParameterDirection.InputOutput, null, null, null);

                // These nine parameters are output-only and start as null. Each is declared with a
                // size of 500, as ERRMSG is.
                parameters.Add(":KMPL", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":FIXLTRS", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":DSLRATE", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":DSLAMT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":TPAMT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":DRVRCHRG", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":TOLL", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":ENR", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":OFLV", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);


                try
                {
                    String spName = "cp_tev_ibl_obl.EMP_TRIP_DTL";
                    var result = DbConnection.QueryMultiple(spName, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    // All outputs are read before branching. Get<double> gives plain doubles, so
                    // these result fields hold numbers rather than nullable values.
                    var MAXKM = parameters.Get<double>("@MAXKM");
                    var KMPL = parameters.Get<double>("@KMPL");
                    var FIXLTRS = parameters.Get<double>("@FIXLTRS");
                    var DSLRATE = parameters.Get<double>("@DSLRATE");
                    var DSLAMT = parameters.Get<double>("@DSLAMT");
                    var TPAMT = parameters.Get<double>("@TPAMT");
                    var DRVRCHRG = parameters.Get<double>("@DRVRCHRG");
                    var TOLL = parameters.Get<double>("@TOLL");
                    var ENR = parameters.Get<double>("@ENR");
                    var OFLV = parameters.Get<double>("@OFLV");
                    var ErrMsg = parameters.Get<string>("@ERRMSG");
                    // Both branches copy the same ten values and set Error. The numbers are
                    // therefore returned even when ERRMSG is set, and callers tell success apart
                    // only by Error.Status_Message.
                    if (ErrMsg != null)
                    {
                        errorModel.Status_Message = ErrMsg;
                        outputlist.Error = errorModel;
                        outputlist.MAXKM = MAXKM;
                        outputlist.KMPL = KMPL;
                        outputlist.FIXLTRS = FIXLTRS;
                        outputlist.DSLRATE = DSLRATE;
                        outputlist.DSLAMT = DSLAMT;
                        outputlist.TPAMT = TPAMT;
                        outputlist.DRVRCHRG = DRVRCHRG;
                        outputlist.TOLL = TOLL;
                        outputlist.ENR = ENR;
                        outputlist.OFLV = OFLV;
                    }
                    else
                    {
                        // On this path ErrMsg is null. Error is still attached, but its
                        // Status_Message is null, which is the success signal for this method.
                        errorModel.Status_Message = ErrMsg;
                        outputlist.Error = errorModel;
                        outputlist.MAXKM = MAXKM;
                        outputlist.KMPL = KMPL;
                        outputlist.FIXLTRS = FIXLTRS;
                        outputlist.DSLRATE = DSLRATE;
                        outputlist.DSLAMT = DSLAMT;
                        outputlist.TPAMT = TPAMT;
                        outputlist.DRVRCHRG = DRVRCHRG;
                        outputlist.TOLL = TOLL;
                        outputlist.ENR = ENR;
                        outputlist.OFLV = OFLV;
                    }
                }
                catch (Exception)
                {
                    throw;
                }


                // The result is returned whether or not the procedure reported a message; only an
                // exception skips this return.
                return outputlist;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up by driver code and fleet branch. It returns a card number and two numeric
        /// values, or only an Error when ERRMSG is set.
        /// </summary>
        public TripRunningAuthVoucherHappyCarList getTripRunningAuthVoucherHappyCarData(TripRunningAuthVoucherHappyCarRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                TripRunningAuthVoucherHappyCarList outputlist = new TripRunningAuthVoucherHappyCarList();
                OracleDynamicParameters parameters = new OracleDynamicParameters();


                parameters.Add(":DRVR1", inputParameter.driverCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":FLTBRN", inputParameter.fleetbranch, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);

                // CASHCARDNO is a string output with a 500-character buffer. REC_AMT and REC_PER
                // come back as doubles.
                parameters.Add(":CASHCARDNO", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":REC_AMT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":REC_PER", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);


                try
                {
                    String spName = "cp_tev_ibl_obl.HAPPYCCARDTL";
                    var result = DbConnection.QueryMultiple(spName, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    // All three values and ERRMSG are read unconditionally. They are copied into
                    // the result only when ERRMSG is null.
                    var CASHCARDNO = parameters.Get<string>("@CASHCARDNO");
                    var REC_AMT = parameters.Get<double>("@REC_AMT");
                    var REC_PER = parameters.Get<double>("@REC_PER");
                    var ErrMsg = parameters.Get<string>("@ERRMSG");

                    // A non-null ERRMSG fills only Error. On that path CASHCARDNO, REC_AMT and
                    // REC_PER are not assigned, so callers must check Error before using them.
                    if (ErrMsg != null)
                    {
                        errorModel.Status_Message = ErrMsg;
                        outputlist.Error = errorModel;
                    }
                    else
                    {
                        // Success path: the three outputs are copied, and Error is not assigned.
                        outputlist.CASHCARDNO = CASHCARDNO;
                        outputlist.REC_AMT = REC_AMT;
                        outputlist.REC_PER = REC_PER;
                    }
                }
                catch (Exception)
                {
                    throw;
                }


                return outputlist;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Looks up a single rate from a branch code, a voucher date and a cost code, using the
        /// same error convention as the other methods.
        /// </summary>
        public TripRunningAuthVoucherVendorRateDSLList getTripRunningAuthVoucherVendorRateDSL(TripRunningAuthVoucherVendorRateDSLRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                TripRunningAuthVoucherVendorRateDSLList outputlist = new TripRunningAuthVoucherVendorRateDSLList();
                OracleDynamicParameters parameters = new OracleDynamicParameters();

                parameters.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                // voudate is sent as Varchar2, so its text format is whatever the request holds.
                // No date conversion happens on this side.
                parameters.Add(":VOUDATE", inputParameter.voudate, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);
                parameters.Add(":COSTCODE", inputParameter.costCode, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null);


                // DSL_RATE is the only value output besides ERRMSG. Like the other numeric
                // outputs, it is declared with a size of 500.
                parameters.Add(":DSL_RATE", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);


                try
                {
                    String spName = "cp_tev_ibl_obl.GET_VENDOR_RATE_DSL";
                    var result = DbConnection.QueryMultiple(spName, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    // DSL_RATE is read before the ERRMSG check, but it reaches the result only on
                    // the success path.
                    var DSL_RATE = parameters.Get<double>("@DSL_RATE");
                    var ErrMsg = parameters.Get<string>("@ERRMSG");
                    // A non-null ERRMSG yields Error only, and DSL_RATE stays unset. Otherwise
                    // DSL_RATE is set and Error is left unassigned.
                    if (ErrMsg != null)
                    {
                        errorModel.Status_Message = ErrMsg;
                        outputlist.Error = errorModel;

                    }
                    else
                    {
                        outputlist.DSL_RATE = DSL_RATE;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                // The same result object is returned on both paths. Only an exception from the
                // call or from reading the outputs bypasses it.
                return outputlist;
            }
            catch (Exception)
            {

                // Rethrowing here adds no handling, so failures from the stored procedure
                // propagate to the caller exactly as raised.
                throw;
            }
        }

    }
}
