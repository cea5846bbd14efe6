/*
 * Sends one TCS CL billing record to an Oracle stored procedure for checking and returns the
 * procedure's error text to the caller. CkeckData passes the request's header fields as single
 * input parameters and turns each child list into one array per column, index-aligned with the
 * list order. The header values, the three dispatch/arrival branch, number and date arrays, and an
 * output error slot all go into one OracleDynamicParameters bag. Dapper hands that bag to
 * CP_TCS_PKG.cp_CHK_data over the repository's DbConnection. After the call, the output text is
 * copied into an ErrorModelcs, and no rows are read from the returned reader.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TCSCLRepository : BaseRepository<TCSCLTcsNoVM>, ITCSCLRepository
    {
        #region Check TCS CL Billing Module Data
        //To Check Data
        public ErrorModelcs CkeckData(TCSCLCheckSaveRequestModel tCSCLCheckSaveRequestModel)
        {
            // Starts with a default ErrorModelcs; Status_Message is set only when the procedure
            // reports a non-null error, so otherwise the fields keep whatever the constructor gave
            // them.
            ErrorModelcs returnStatus = new ErrorModelcs();

            // One array per column of the dispatch/arrival rows; each stays null unless the
            // matching request list has at least one row.
            string[] D_CLNBRN = null;
            string[] D_CLNNO = null;
            string[] D_CLNDT = null;
            double[] D_LOADWT = null;
            string[] D_ARRDT = null;
            string[] D_ARRTMIE = null;
            string[] D_DESPDT = null;
            string[] D_DESPTMIE = null;

            // Door delivery columns: kilometre and amount values are doubles, while branch, number
            // and date are text.
            string[] D_DLYCNSBRN = null;
            string[] D_DLYCNSNO = null;
            string[] D_DLYCNSDT = null;
            double[] D_DLYEXTKM = null;
            double[] D_DLYCNSAMT = null;
            double[] D_DLYEXTAMT = null;

            // Local collection columns, filled the same way from doorDlyLocalCollections.
            string[] D_COLCNSBRN = null;
            string[] D_COLCNSNO = null;
            string[] D_COLCNSDT = null;
            double[] D_COLCNSAMT = null;

            // SRS columns; quantity, bill amount and passed amount are doubles, and the codes,
            // vendor, unit, bill number and bill date are text.
            string[] D_SRS_STN = null;
            string[] D_SRS_RPR_CD = null;
            string[] D_SRS_JOB_CD = null;
            string[] D_SRS_VEN = null;
            double[] D_SRS_QTY = null;
            string[] D_SRS_UOM = null;
            string[] D_SRS_BILLNO = null;
            double[] D_SRS_BILLAMT = null;
            string[] D_SRS_BILLDT = null;
            double[] D_SRS_PASSAMT = null;

            // Loading/unloading columns; hand and crane values are doubles.
            string[] D_LOAD_LOC = null;
            string[] D_LOAD_DATE = null;
            string[] D_LOAD_TYPE = null;
            double[] D_LOAD_HAND = null;
            double[] D_LOAD_CRANE = null;

            // Crane expense columns, shaped like the collection columns: branch, number and date
            // as text, amount as double.
            string[] D_CRNCNSBRN = null;
            string[] D_CRNCNSNO = null;
            string[] D_CRNCNSDT = null;
            double[] D_CRNCNSAMT = null;

            // Null and empty lists are treated alike: both skip the projection and leave the
            // arrays null rather than zero-length. Each Select walks the list once in order, so
            // element i of every array comes from row i. With two rows A and B, D_CLNBRN is
            // [A.D_CLNBRN, B.D_CLNBRN] and D_CLNNO is [A.D_CLNNO, B.D_CLNNO].
            if (tCSCLCheckSaveRequestModel.dispatchArrivals != null && tCSCLCheckSaveRequestModel.dispatchArrivals.Count > 0)
            {
                D_CLNBRN = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_CLNBRN).ToArray();
                D_CLNNO = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_CLNNO).ToArray();
                D_CLNDT = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_CLNDT).ToArray();
                D_LOADWT = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_LOADWT).ToArray();
                D_ARRDT = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_ARRDT).ToArray();
                // The row property D_ARRTIME feeds the array named D_ARRTMIE, and D_DESPTIME feeds
                // D_DESPTMIE; keep this pairing if either side is renamed.
                D_ARRTMIE = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_ARRTIME).ToArray();
                D_DESPDT = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_DESPDT).ToArray();
                D_DESPTMIE = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_DESPTIME).ToArray();
            }

            // Same null-or-empty guard as above; each door delivery row adds one entry to all six
            // arrays, in list order.
            if (tCSCLCheckSaveRequestModel.doorDeliveries != null && tCSCLCheckSaveRequestModel.doorDeliveries.Count > 0)
            {
                D_DLYCNSBRN = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYCNSBRN).ToArray();
                D_DLYCNSNO = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYCNSNO).ToArray();
                D_DLYCNSDT = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYCNSDT).ToArray();
                D_DLYEXTKM = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYEXTKM).ToArray();
                D_DLYCNSAMT = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYCNSAMT).ToArray();
                D_DLYEXTAMT = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYEXTAMT).ToArray();
            }

            if (tCSCLCheckSaveRequestModel.doorDlyLocalCollections != null && tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Count > 0)
            {
                D_COLCNSBRN = tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Select(s => s.D_COLCNSBRN).ToArray();
                D_COLCNSNO = tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Select(s => s.D_COLCNSNO).ToArray();
                D_COLCNSDT = tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Select(s => s.D_COLCNSDT).ToArray();
                D_COLCNSAMT = tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Select(s => s.D_COLCNSAMT).ToArray();
            }

            // Each SRS row adds one entry to all ten arrays, so a single index links the station,
            // repair and job codes, vendor, quantity, unit and bill figures of the same row.
            if (tCSCLCheckSaveRequestModel.sRSLists != null && tCSCLCheckSaveRequestModel.sRSLists.Count > 0)
            {
                D_SRS_STN = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_STN).ToArray();
                D_SRS_RPR_CD = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_RPR_CD).ToArray();
                D_SRS_JOB_CD = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_JOB_CD).ToArray();
                D_SRS_VEN = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_VEN).ToArray();
                D_SRS_QTY = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_QTY).ToArray();
                D_SRS_UOM = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_UOM).ToArray();
                D_SRS_BILLNO = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_BILLNO).ToArray();
                D_SRS_BILLAMT = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_BILLAMT).ToArray();
                D_SRS_BILLDT = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_BILLDT).ToArray();
                D_SRS_PASSAMT = tCSCLCheckSaveRequestModel.sRSLists.Select(s => s.D_SRS_PASSAMT).ToArray();
            }

            // Loading rows are split the same way; D_LOAD_HAND and D_LOAD_CRANE line up with
            // D_LOAD_LOC by index.
            if (tCSCLCheckSaveRequestModel.loadingUnloadings != null && tCSCLCheckSaveRequestModel.loadingUnloadings.Count > 0)
            {
                D_LOAD_LOC = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_LOC).ToArray();
                D_LOAD_DATE = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_DATE).ToArray();
                D_LOAD_TYPE = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_TYPE).ToArray();
                D_LOAD_HAND = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_HAND).ToArray();
                D_LOAD_CRANE = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_CRANE).ToArray();
            }

            // Crane expense rows follow the same guard, and an empty list leaves all four arrays
            // null.
            if (tCSCLCheckSaveRequestModel.cranExpenseDetails != null && tCSCLCheckSaveRequestModel.cranExpenseDetails.Count > 0)
            {
                D_CRNCNSBRN = tCSCLCheckSaveRequestModel.cranExpenseDetails.Select(s => s.D_CRNCNSBRN).ToArray();
                D_CRNCNSNO = tCSCLCheckSaveRequestModel.cranExpenseDetails.Select(s => s.D_CRNCNSNO).ToArray();
                D_CRNCNSDT = tCSCLCheckSaveRequestModel.cranExpenseDetails.Select(s => s.D_CRNCNSDT).ToArray();
                D_CRNCNSAMT = tCSCLCheckSaveRequestModel.cranExpenseDetails.Select(s => s.D_CRNCNSAMT).ToArray();
            }

            // A single parameter bag carries every input plus the output slot, and it is read back
            // after execution to get the error text.
            var dependentArgs = new OracleDynamicParameters();
            // Dates such as TCSDATE and the trip dates go as Varchar2 text, exactly as the request
            // carries them; nothing here parses or reformats them.
            dependentArgs.Add(":BRANCH_CODE", tCSCLCheckSaveRequestModel.BRANCH_CODE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":TCSNO", tCSCLCheckSaveRequestModel.TCSNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":TCSDATE", tCSCLCheckSaveRequestModel.TCSDATE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":TRIP_FRM_DT", tCSCLCheckSaveRequestModel.TRIP_FRM_DT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":TRIP_TO_DT", tCSCLCheckSaveRequestModel.TRIP_TO_DT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            // Expense, payment, deduction and distance fields are typed Double, so the request
            // values travel as floating-point numbers.
            dependentArgs.Add(":HANDLING_EXPIN", tCSCLCheckSaveRequestModel.HANDLING_EXPIN, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":HANDLING_EXPOUT", tCSCLCheckSaveRequestModel.HANDLING_EXPOUT, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":DRIVERPAYMENT", tCSCLCheckSaveRequestModel.DRIVERPAYMENT, OracleMappingType.Double, System.Data.ParameterDirection.Input);

            // CASH_CHEQUE, CHEQUENO and CHEQUEDATE are passed as text together with the numeric
            // deduction fields that follow.
            dependentArgs.Add(":CASH_CHEQUE", tCSCLCheckSaveRequestModel.CASH_CHEQUE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":DIESELPAYMENT", tCSCLCheckSaveRequestModel.DIESELPAYMENT, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":TOTAL_CNSRECEIVED", tCSCLCheckSaveRequestModel.TOTAL_CNSRECEIVED, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":ROUTENO", tCSCLCheckSaveRequestModel.ROUTENO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":TDS", tCSCLCheckSaveRequestModel.TDS, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":CLAIMS", tCSCLCheckSaveRequestModel.CLAIMS, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":OTHER", tCSCLCheckSaveRequestModel.OTHER, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":CHEQUENO", tCSCLCheckSaveRequestModel.CHEQUENO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

            dependentArgs.Add(":DEDUCTION", tCSCLCheckSaveRequestModel.DEDUCTION, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":CHEQUEDATE", tCSCLCheckSaveRequestModel.CHEQUEDATE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":TOTALDEDUCTION", tCSCLCheckSaveRequestModel.TOTALDEDUCTION, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":DAYSALLOW", tCSCLCheckSaveRequestModel.DAYSALLOW, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":DAYSAMOUNT", tCSCLCheckSaveRequestModel.DAYSAMOUNT, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":FLEETNO", tCSCLCheckSaveRequestModel.FLEETNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":CBS_DATE", tCSCLCheckSaveRequestModel.CBS_DATE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":DOORCOLLECTION", tCSCLCheckSaveRequestModel.DOORCOLLECTION, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":DOORDELIVERY", tCSCLCheckSaveRequestModel.DOORDELIVERY, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":OVERHEIGHT", tCSCLCheckSaveRequestModel.OVERHEIGHT, OracleMappingType.Double, System.Data.ParameterDirection.Input);

            dependentArgs.Add(":OVERWEIGHT", tCSCLCheckSaveRequestModel.OVERWEIGHT, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":CHECKPOSTBEHTI", tCSCLCheckSaveRequestModel.CHECKPOSTBEHTI, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":TOT_OTHEXP", tCSCLCheckSaveRequestModel.TOT_OTHEXP, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            // VENDORID is sent as a Double, not as text, while the vendor bill number and date
            // that follow are text.
            dependentArgs.Add(":VENDORID", tCSCLCheckSaveRequestModel.VENDORID, OracleMappingType.Double, System.Data.ParameterDirection.Input);

            dependentArgs.Add(":VENDOR_BILLNO", tCSCLCheckSaveRequestModel.VENDOR_BILLNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":VENDOR_BILLDATE", tCSCLCheckSaveRequestModel.VENDOR_BILLDATE, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            // These lower-case names are added exactly as written, beside the upper-case ones.
            dependentArgs.Add(":excessweight", tCSCLCheckSaveRequestModel.excessweight, OracleMappingType.Double, System.Data.ParameterDirection.Input);

            dependentArgs.Add(":extrakm", tCSCLCheckSaveRequestModel.extrakm, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":touchingpoint", tCSCLCheckSaveRequestModel.touchingpoint, OracleMappingType.Double, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":REMARKS", tCSCLCheckSaveRequestModel.REMARKS, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
            dependentArgs.Add(":CRANEEXP", tCSCLCheckSaveRequestModel.CRANEEXP, OracleMappingType.Double, System.Data.ParameterDirection.Input);

            // These three columns are bound as PL/SQL associative arrays, so every
            // dispatch/arrival row reaches the procedure in one parameter per column during a
            // single call. When dispatchArrivals is null or empty, the array value passed here is
            // null.
            dependentArgs.Add(":D_CLNBRN", D_CLNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
            dependentArgs.Add(":D_CLNNO", D_CLNNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
            dependentArgs.Add(":D_CLNDT", D_CLNDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

            // This output parameter holds up to 500 characters; the procedure writes its check
            // result here, and it has no input value.
            dependentArgs.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: System.Data.ParameterDirection.Output, size: 500);


            // The package and procedure name, executed as a stored-procedure command rather than
            // as SQL text.
            var procedureName = "CP_TCS_PKG.cp_CHK_data";
            string Result;
            // QueryMultiple runs the procedure on the shared DbConnection. The reader is disposed
            // at the end of the block without any result set being read.
            using (var reader = DbConnection.QueryMultiple(procedureName, dependentArgs, commandType: System.Data.CommandType.StoredProcedure))
            {
                // The output is read after the command has executed, while the reader is still
                // open; it is the only value this method takes from the call.
                Result = dependentArgs.Get<string>("@p_error");
            }
            // A null output leaves Status_Message untouched; any non-null text is copied as it is.
            if (Result != null)
            {
                returnStatus.Status_Message = Result;
            }
            // Callers get the same object whether or not the procedure reported anything, and they
            // decide success by checking Status_Message.
            return returnStatus;

        }
        #endregion
    }
}
