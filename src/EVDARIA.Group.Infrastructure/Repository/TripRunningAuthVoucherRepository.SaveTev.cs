/*
 * Saves one trip voucher record by passing the request's header fields and its list of per-row
 * entries to the Oracle stored procedure CP_TEV_IBL_OBL.SAVE_TEV through Dapper and Dapper.Oracle.
 * The single method first splits the request rows into six parallel arrays, one per row field. It
 * then binds those arrays as PL/SQL associative arrays and every other request property as a
 * scalar input, plus one ERRMSG output. After the procedure runs, the method copies any returned
 * message into an ErrorModelcs, which is its only result.
 */
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.ResponseModel;
using EVDARIA.Group.Common.RequestModel.TripRunningAuthVoucher;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        #region Public Method

        /// <summary>
        /// Returns a new ErrorModelcs whose Status_Message holds the procedure's ERRMSG output when
        /// that output is non-null; otherwise the model is returned exactly as its constructor left
        /// it. Nothing from the procedure's result sets is read, so the caller learns the outcome
        /// only through that message or through an exception thrown by the call.
        /// </summary>
        public ErrorModelcs TripRunningAuthVoucherSaveTev(TripRunningAuthVoucherSaveTevRequestVM inputParameter)
        {
            // These six arrays are parallel: index i in each one comes from the same element of
            // saveTevReqs. For example, with two request rows every array has length 2, and index
            // 1 of sFrmBrn, sClnNo and dblWgt all describe the second row. They stay null unless
            // the guard below fills them.
            string[] sFrmBrn = null, sToBrn = null, sClnNo = null, sClnDt = null, sShdlyDt = null;
            double[] dblWgt = null;
            // A null or empty saveTevReqs leaves all six arrays null, and that null is what gets
            // bound for the array parameters further down. Checking Count first also avoids
            // building empty arrays.
            if (inputParameter.saveTevReqs != null && inputParameter.saveTevReqs.Count > 0)
            {
                // Each Select walks the same list in the same order, so the arrays stay aligned.
                // Changing one projection without changing the others would pair one row's field
                // with another row's values.
                sFrmBrn = inputParameter.saveTevReqs.Select(s => s.FRMBRN).ToArray();
                sToBrn = inputParameter.saveTevReqs.Select(s => s.TOBRN).ToArray();
                sClnNo = inputParameter.saveTevReqs.Select(s => s.CLNNO).ToArray();
                sClnDt = inputParameter.saveTevReqs.Select(s => s.CLNDT).ToArray();
                sShdlyDt = inputParameter.saveTevReqs.Select(s => s.SHDLYDT).ToArray();
                // WGT is collected as a double array to match the Double mapping used when the
                // weight array is bound; the five other row fields are strings bound as Varchar2.
                dblWgt = inputParameter.saveTevReqs.Select(s => s.WGT).ToArray();
            }
            // Created before the database call so the same instance is returned whether or not a
            // message comes back.
            ErrorModelcs errorModel = new ErrorModelcs();
            var oracleParam = new OracleDynamicParameters();
            // Each Add binds one procedure argument by its colon-prefixed name. The mapping type
            // decides how the value is sent to Oracle: Varchar2 for text fields and Double for
            // numeric fields.
            oracleParam.Add(":LGNBRN", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.loginBrn);
            oracleParam.Add(":TRIPTYP", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.tripType);
            oracleParam.Add(":BRNCD", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.branch);
            // PlSqlAssociativeArray sends the whole string array as one PL/SQL collection argument
            // instead of a scalar, so the procedure gets every row's value in a single call. The
            // array bindings through WGT must keep the same element order.
            oracleParam.Add(":FRMBRN", OracleMappingType.Varchar2, ParameterDirection.Input, sFrmBrn, collectionType: OracleMappingCollectionType.PlSqlAssociativeArray);
            oracleParam.Add(":TOBRN", OracleMappingType.Varchar2, ParameterDirection.Input, sToBrn, collectionType: OracleMappingCollectionType.PlSqlAssociativeArray);
            oracleParam.Add(":CLNNO", OracleMappingType.Varchar2, ParameterDirection.Input, sClnNo, collectionType: OracleMappingCollectionType.PlSqlAssociativeArray);
            oracleParam.Add(":CLNDT", OracleMappingType.Varchar2, ParameterDirection.Input, sClnDt, collectionType: OracleMappingCollectionType.PlSqlAssociativeArray);
            oracleParam.Add(":SHDLYDT", OracleMappingType.Varchar2, ParameterDirection.Input, sShdlyDt, collectionType: OracleMappingCollectionType.PlSqlAssociativeArray);
            // The weight collection uses the Double mapping, so each element reaches the procedure
            // as a number and lines up by index with the string arrays above it.
            oracleParam.Add(":WGT", OracleMappingType.Double, ParameterDirection.Input, dblWgt, collectionType: OracleMappingCollectionType.PlSqlAssociativeArray);
            // From here on the values are scalar header fields taken straight from the request,
            // one value per argument, with no collection type.
            oracleParam.Add(":ITMCD", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.itemCode);
            oracleParam.Add(":FLTNO", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.fleetNo);
            oracleParam.Add(":FLTBRN", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.fleetBranch);
            oracleParam.Add(":SUPPBRN", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.suppBrn);
            oracleParam.Add(":SUPPCODE", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.suppCode);
            // The numeric fields from here on, such as fuelAdj, the PIN codes and the mobile
            // numbers, are bound with the Double mapping. The procedure therefore receives them as
            // numbers, not text, and any leading zeros are not kept.
            oracleParam.Add(":FUELADJ", OracleMappingType.Double, ParameterDirection.Input, inputParameter.fuelAdj);
            oracleParam.Add(":USER", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.User);
            oracleParam.Add(":FRMCITY", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.fromCity);
            oracleParam.Add(":ROUTID", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.routeID);
            oracleParam.Add(":FRMSTATE", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.fromState);
            oracleParam.Add(":FRMDIST", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.fromDist);
            oracleParam.Add(":FRMPIN", OracleMappingType.Double, ParameterDirection.Input, inputParameter.fromPIN);
            oracleParam.Add(":TOSTATE", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.toState);
            oracleParam.Add(":TODIST", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.toDist);
            oracleParam.Add(":TOPIN", OracleMappingType.Double, ParameterDirection.Input, inputParameter.toPIN);
            oracleParam.Add(":FRMPINAREA", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.fromPINArea);
            oracleParam.Add(":TOPINAREA", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.toPINArea);
            oracleParam.Add(":ROUNDREFID", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.roundRefID);
            // The driver mobile numbers are bound as Double like the other numeric fields, so they
            // go to the procedure as numbers rather than as strings.
            oracleParam.Add(":DRVR1MOBNO", OracleMappingType.Double, ParameterDirection.Input, inputParameter.driver1MobNo);
            oracleParam.Add(":DRVR2MOBNO", OracleMappingType.Double, ParameterDirection.Input, inputParameter.driver2MobNo);
            oracleParam.Add(":PAYTMCASH", OracleMappingType.Double, ParameterDirection.Input, inputParameter.paytmCash);
            oracleParam.Add(":NETCASH", OracleMappingType.Double, ParameterDirection.Input, inputParameter.netCash);
            oracleParam.Add(":PAYTMMOB", OracleMappingType.Double, ParameterDirection.Input, inputParameter.paytmMob);
            oracleParam.Add(":DRVR1", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.driverCode1);
            oracleParam.Add(":DRVR2", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.driverCode2);
            oracleParam.Add(":ERAVRREFID", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.ERAVRefId);
            oracleParam.Add(":CLEANER", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.cleaner);
            oracleParam.Add(":VCITY", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.vCity);
            oracleParam.Add(":TOCITYBRN", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.toCityBrn);
            oracleParam.Add(":NEXTBKGBRN", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.nextBkgBrn);
            oracleParam.Add(":DSLRATE", OracleMappingType.Double, ParameterDirection.Input, inputParameter.DSLRate);
            oracleParam.Add(":ESTENRT", OracleMappingType.Double, ParameterDirection.Input, inputParameter.ESTENRT);
            oracleParam.Add(":ESTLTS", OracleMappingType.Double, ParameterDirection.Input, inputParameter.ESTLTS);
            oracleParam.Add(":ESTKMPL", OracleMappingType.Double, ParameterDirection.Input, inputParameter.ESTKMPL);
            oracleParam.Add(":MAXKM", OracleMappingType.Double, ParameterDirection.Input, inputParameter.MAXKM);
            oracleParam.Add(":DRVRCHRGS", OracleMappingType.Double, ParameterDirection.Input, inputParameter.DRVRCHRGS);
            oracleParam.Add(":ESTTOLL", OracleMappingType.Double, ParameterDirection.Input, inputParameter.ESTToll);
            oracleParam.Add(":DSLAMT", OracleMappingType.Double, ParameterDirection.Input, inputParameter.DSLAmt);
            oracleParam.Add(":ESTTRANSIT", OracleMappingType.Double, ParameterDirection.Input, inputParameter.ESTTRANSIT);
            oracleParam.Add(":ADVCASH", OracleMappingType.Double, ParameterDirection.Input, inputParameter.advCash);
            oracleParam.Add(":ADVBANK", OracleMappingType.Double, ParameterDirection.Input, inputParameter.advBank);
            // The cost code, description, contra and fuel branch fields come in numbered groups of
            // three. Each group is bound as three separate scalar arguments, not as an array.
            oracleParam.Add(":COST_CODE1", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.costCode1);
            oracleParam.Add(":COST_CODE2", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.costCode2);
            oracleParam.Add(":COST_CODE3", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.costCode3);
            oracleParam.Add(":COST_CODE_DESC1", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.costCodeDesc1);
            oracleParam.Add(":COST_CODE_DESC2", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.costCodeDesc2);
            oracleParam.Add(":COST_CODE_DESC3", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.costCodeDesc3);
            oracleParam.Add(":CONTRA1", OracleMappingType.Double, ParameterDirection.Input, inputParameter.contra1);
            oracleParam.Add(":CONTRA2", OracleMappingType.Double, ParameterDirection.Input, inputParameter.contra2);
            oracleParam.Add(":CONTRA3", OracleMappingType.Double, ParameterDirection.Input, inputParameter.contra3);
            oracleParam.Add(":FUELBRN1", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.fuelBrn1);
            oracleParam.Add(":FUELBRN2", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.fuelBrn2);
            oracleParam.Add(":FUELBRN3", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.fuelBrn3);
            // The advance total and the estimate fields below are passed through as supplied; this
            // method does no arithmetic on them and does not check them against the individual
            // amounts.
            oracleParam.Add(":ADVTOT", OracleMappingType.Double, ParameterDirection.Input, inputParameter.ADVTOT);
            oracleParam.Add(":ESTLOAD", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.ESTLOAD);
            oracleParam.Add(":ESTUNLOAD", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.ESTUNLOAD);
            oracleParam.Add(":RAILBRN", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.railbrn);
            oracleParam.Add(":BNKCD", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.bankCode);
            oracleParam.Add(":CHQNO", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.chqNO);
            oracleParam.Add(":CHQDT", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.chqDt);
            oracleParam.Add(":BNKACNO", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.bankAcNo);
            oracleParam.Add(":VEHNO", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.vehNo);
            oracleParam.Add(":REVENU", OracleMappingType.Double, ParameterDirection.Input, inputParameter.REVENU);
            oracleParam.Add(":ESTTOT", OracleMappingType.Double, ParameterDirection.Input, inputParameter.ESTTOT);
            oracleParam.Add(":DIRCOSTPER", OracleMappingType.Double, ParameterDirection.Input, inputParameter.DIRCOSTPER);
            oracleParam.Add(":CONTRI", OracleMappingType.Double, ParameterDirection.Input, inputParameter.CONTRI);
            oracleParam.Add(":ESTMARPER", OracleMappingType.Double, ParameterDirection.Input, inputParameter.ESTMARPER);
            oracleParam.Add(":TPROUT", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.TPROUT);
            // Actual rate and quantity are also bound in three numbered pairs, each value as its
            // own Double argument.
            oracleParam.Add(":ACTRATE1", OracleMappingType.Double, ParameterDirection.Input, inputParameter.actRate1);
            oracleParam.Add(":ACTQTY1", OracleMappingType.Double, ParameterDirection.Input, inputParameter.actQty1);
            oracleParam.Add(":ACTRATE2", OracleMappingType.Double, ParameterDirection.Input, inputParameter.actRate2);
            oracleParam.Add(":ACTQTY2", OracleMappingType.Double, ParameterDirection.Input, inputParameter.actQty2);
            oracleParam.Add(":ACTRATE3", OracleMappingType.Double, ParameterDirection.Input, inputParameter.actRate3);
            oracleParam.Add(":ACTQTY3", OracleMappingType.Double, ParameterDirection.Input, inputParameter.actQty3);
            oracleParam.Add(":ACTARRVL", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.actArrvl);
            oracleParam.Add(":CONTRA5", OracleMappingType.Double, ParameterDirection.Input, inputParameter.CONTRA5);
            // Latitude and longitude are bound as Double, while the location text and the vehicle
            // date-time go as Varchar2, so the date-time reaches the procedure in whatever string
            // form the request holds.
            oracleParam.Add(":LAT", OracleMappingType.Double, ParameterDirection.Input, inputParameter.LAT);
            oracleParam.Add(":LNG", OracleMappingType.Double, ParameterDirection.Input, inputParameter.LNG);
            oracleParam.Add(":LOC", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.LOC);
            oracleParam.Add(":VEHDATETIME", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.vehDateTime);
            oracleParam.Add(":TOLL_FASTAG", OracleMappingType.Double, ParameterDirection.Input, inputParameter.tollFasTag);
            oracleParam.Add(":DRVRSTATUS", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.DRVRSTATUS);
            oracleParam.Add(":GPSSTATUS", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.GPSSTATUS);
            oracleParam.Add(":DIVCD", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.divisionCode);
            // DRYRUN and CONTRA4 are bound as text with Varchar2, while the contra fields bound
            // earlier used Double.
            oracleParam.Add(":DRYRUN", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.DRYRUN);
            oracleParam.Add(":CONTRA4", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.CONTRA4);
            oracleParam.Add(":MINTEMP", OracleMappingType.Double, ParameterDirection.Input, inputParameter.MINTEMP);
            oracleParam.Add(":MAXTEMP", OracleMappingType.Double, ParameterDirection.Input, inputParameter.MAXTEMP);
            oracleParam.Add(":RECRYAMT", OracleMappingType.Double, ParameterDirection.Input, inputParameter.RECRYAMT);
            oracleParam.Add(":FUELCARDNO", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.FUELCARDNO);
            oracleParam.Add(":FUEL_REF", OracleMappingType.Varchar2, ParameterDirection.Input, inputParameter.FUEL_REF);
            // This is the only output argument. Size 500 reserves the buffer the driver uses to
            // return the procedure's message text.
            oracleParam.Add(":ERRMSG", OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);

            // With CommandType.StoredProcedure this string is read as a package-qualified
            // procedure name, not as SQL text.
            string sqlQuery = "CP_TEV_IBL_OBL.SAVE_TEV";
            // Uses the repository's shared DbConnection; this method neither opens, closes nor
            // disposes it.
            IDbConnection itemList = this.DbConnection;
            // Executing the command is what fills the output parameter, so the Get call below is
            // only meaningful after this line. The returned GridReader is not read here.
            SqlMapper.GridReader orderTrackingHeader = itemList.QueryMultiple(sqlQuery, param: oracleParam, commandType: CommandType.StoredProcedure);
            // Reads the message output after execution. A null result leaves the model untouched.
            var msg = oracleParam.Get<string>("@ERRMSG");
            // When the procedure returns no message, the model keeps whatever Status_Message its
            // constructor set.
            if (msg != null)
            {
                errorModel.Status_Message = msg;
            }
            return errorModel;
        }
        #endregion

    }
}
