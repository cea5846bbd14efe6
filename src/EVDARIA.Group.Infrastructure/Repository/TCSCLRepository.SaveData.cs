/*
 * Saves one TCS record and its detail rows with a single call to an Oracle stored procedure.
 * SaveData reads a request model and turns each of six optional child lists into column-wise
 * arrays. It binds the header fields as scalar inputs and the arrays as PL/SQL associative arrays,
 * then runs CP_TCS_PKG.cp_save_data through Dapper on the repository's DbConnection. The procedure
 * reports back only through the p_error output parameter, which is copied into an ErrorModelcs for
 * the caller. Each array group is built and bound under the same non-empty test, so the two stages
 * stay in step.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.Helper;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static Dapper.SqlMapper;


namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TCSCLRepository : BaseRepository<TCSCLTcsNoVM>, ITCSCLRepository
    {

        #region SaveData

        /// <summary>
        /// Flattens the request into Oracle parameters, calls the save procedure once and returns
        /// an ErrorModelcs whose Status_Message holds the text the procedure put in p_error.
        /// Nothing is validated here. A null request throws NullReferenceException at the first
        /// list check, and database failures come out as exceptions rather than as a message.
        /// </summary>
        public ErrorModelcs SaveData(TCSCLCheckSaveRequestModel tCSCLCheckSaveRequestModel) 
        {
            // Created up front so that a successful call with no p_error text still returns a
            // non-null model, with both of its properties left null.
            ErrorModelcs updateErrorModel = new ErrorModelcs();
            // The catch below only rethrows, so any exception from LINQ, parameter binding or the
            // database reaches the caller unchanged and no partial model is returned.
            try
            {
                // One array per detail column, grouped by source list. Each array stays null
                // unless its list has at least one item, and the same test later decides whether
                // it is bound, so a null array never reaches the procedure.
                string[] D_CLNBRN = null; string[] D_CLNNO = null; string[] D_CLNDT = null; double[] D_LOADWT = null; string[] D_ARRDT = null; string[] D_ARRTIME = null; string[] D_DESPDT = null; string[] D_DESPTIME = null;
                string[] D_DLYCNSBRN = null; string[] D_DLYCNSNO = null; string[] D_DLYCNSDT = null; double[] D_DLYEXTKM = null; double[] D_DLYCNSAMT = null; double[] D_DLYEXTAMT = null;
                // The local collection and crane groups have the same four columns, so their
                // arrays line up type for type.
                string[] D_COLCNSBRN = null; string[] D_COLCNSNO = null; string[] D_COLCNSDT = null; double[] D_COLCNSAMT = null;
                string[] D_SRS_STN = null; string[] D_SRS_RPR_CD = null; string[] D_SRS_JOB_CD = null; string[] D_SRS_VEN = null; double[] D_SRS_QTY = null; string[] D_SRS_UOM = null;
                string[] D_SRS_BILLNO = null; double[] D_SRS_BILLAMT = null; string[] D_SRS_BILLDT = null; double[] D_SRS_PASSAMT = null;
                // Loading rows carry two numeric columns, hand and crane, held as double[].
                string[] D_LOAD_LOC = null; string[] D_LOAD_DATE = null; string[] D_LOAD_TYPE = null; double[] D_LOAD_HAND = null; double[] D_LOAD_CRANE = null;
                string[] D_CRNCNSBRN = null; string[] D_CRNCNSNO = null; string[] D_CRNCNSDT = null; double[] D_CRNCNSAMT = null;
                // Each list is projected column by column. Select keeps list order, so index i in
                // every array of a group refers to the same source row. For example, two dispatch
                // arrivals yield eight arrays of length 2, and D_CLNNO[1], D_LOADWT[1] and
                // D_ARRDT[1] all come from the second item.
                if (tCSCLCheckSaveRequestModel.dispatchArrivals != null && tCSCLCheckSaveRequestModel.dispatchArrivals.Count > 0)
                {
                    D_CLNBRN = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_CLNBRN).ToArray();
                    D_CLNNO = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_CLNNO).ToArray();
                    D_CLNDT = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_CLNDT).ToArray();
                    // The result is stored in double[], so the D_LOADWT property is a non-nullable
                    // double. A weight left unset therefore goes to Oracle as 0, not NULL.
                    D_LOADWT = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_LOADWT).ToArray();
                    D_ARRDT = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_ARRDT).ToArray();
                    D_ARRTIME = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_ARRTIME).ToArray();
                    D_DESPDT = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_DESPDT).ToArray();
                    D_DESPTIME = tCSCLCheckSaveRequestModel.dispatchArrivals.Select(s => s.D_DESPTIME).ToArray();
                }
                // Door delivery rows give three text columns and three numeric ones, kept
                // index-aligned like every other group.
                if (tCSCLCheckSaveRequestModel.doorDeliveries != null && tCSCLCheckSaveRequestModel.doorDeliveries.Count > 0)
                {
                    D_DLYCNSBRN = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYCNSBRN).ToArray();
                    D_DLYCNSNO = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYCNSNO).ToArray();
                    D_DLYCNSDT = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYCNSDT).ToArray();
                    D_DLYEXTKM = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYEXTKM).ToArray();
                    D_DLYCNSAMT = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYCNSAMT).ToArray();
                    D_DLYEXTAMT = tCSCLCheckSaveRequestModel.doorDeliveries.Select(s => s.D_DLYEXTAMT).ToArray();
                }
                // Local collection rows give branch, number and date as text plus one amount.
                if (tCSCLCheckSaveRequestModel.doorDlyLocalCollections != null && tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Count > 0)
                {
                    D_COLCNSBRN = tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Select(s => s.D_COLCNSBRN).ToArray();
                    D_COLCNSNO = tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Select(s => s.D_COLCNSNO).ToArray();
                    D_COLCNSDT = tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Select(s => s.D_COLCNSDT).ToArray();
                    D_COLCNSAMT = tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Select(s => s.D_COLCNSAMT).ToArray();
                }
                // SRS rows produce ten arrays, the largest group, and all ten have the list's
                // length.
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
                // Loading and unloading rows give location, date and type as text, with hand and
                // crane figures as doubles.
                if (tCSCLCheckSaveRequestModel.loadingUnloadings != null && tCSCLCheckSaveRequestModel.loadingUnloadings.Count > 0)
                {
                    D_LOAD_LOC = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_LOC).ToArray();
                    D_LOAD_DATE = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_DATE).ToArray();
                    D_LOAD_TYPE = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_TYPE).ToArray();
                    D_LOAD_HAND = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_HAND).ToArray();
                    D_LOAD_CRANE = tCSCLCheckSaveRequestModel.loadingUnloadings.Select(s => s.D_LOAD_CRANE).ToArray();
                }

                // Crane expense rows have the same four-column shape as the local collections:
                // branch, number, date and amount.
                if (tCSCLCheckSaveRequestModel.cranExpenseDetails != null && tCSCLCheckSaveRequestModel.cranExpenseDetails.Count > 0)
                {
                    D_CRNCNSBRN = tCSCLCheckSaveRequestModel.cranExpenseDetails.Select(s => s.D_CRNCNSBRN).ToArray();
                    D_CRNCNSNO = tCSCLCheckSaveRequestModel.cranExpenseDetails.Select(s => s.D_CRNCNSNO).ToArray();
                    D_CRNCNSDT = tCSCLCheckSaveRequestModel.cranExpenseDetails.Select(s => s.D_CRNCNSDT).ToArray();
                    D_CRNCNSAMT = tCSCLCheckSaveRequestModel.cranExpenseDetails.Select(s => s.D_CRNCNSAMT).ToArray();
                }

                // OracleDynamicParameters lets each value carry an explicit Oracle type and
                // direction, and supports the associative-array collection type that the detail
                // arrays are bound with below.
                var parameters = new OracleDynamicParameters();
                
                // Header values are bound one per procedure parameter, all as inputs. Text
                // columns, including every date such as TCSDATE and CHEQUEDATE, go as Varchar2
                // strings exactly as the request holds them. This method neither parses nor
                // formats them.
                parameters.Add(":BRANCH_CODE", tCSCLCheckSaveRequestModel.BRANCH_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":TCSNO", tCSCLCheckSaveRequestModel.TCSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":TCSDATE", tCSCLCheckSaveRequestModel.TCSDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                // Trip start and end dates are text like TCSDATE. Nothing here checks that
                // TRIP_FRM_DT comes before TRIP_TO_DT.
                parameters.Add(":TRIP_FRM_DT", tCSCLCheckSaveRequestModel.TRIP_FRM_DT, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":TRIP_TO_DT", tCSCLCheckSaveRequestModel.TRIP_TO_DT, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                // Numeric header fields bind as OracleMappingType.Double, so trip distances,
                // rates, amounts, tank readings and deductions all reach the procedure as
                // floating-point numbers.
                parameters.Add(":TRIP_KMAVG", tCSCLCheckSaveRequestModel.TRIP_KMAVG, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":TRIP_KMRUN", tCSCLCheckSaveRequestModel.TRIP_KMRUN, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":NO_OFDAYS", tCSCLCheckSaveRequestModel.NO_OFDAYS, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CONTRACTRATE", tCSCLCheckSaveRequestModel.CONTRACTRATE, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CONTRACTAMOUNT", tCSCLCheckSaveRequestModel.CONTRACTAMOUNT, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CONTRACT_RATEALLW", tCSCLCheckSaveRequestModel.CONTRACT_RATEALLW, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CONTRACT_AMOUNTALLW", tCSCLCheckSaveRequestModel.CONTRACT_AMOUNTALLW, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":HANDLING_EXPIN", tCSCLCheckSaveRequestModel.HANDLING_EXPIN, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":HANDLING_EXPOUT", tCSCLCheckSaveRequestModel.HANDLING_EXPOUT, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":ROUTE_EXPTRUCK", tCSCLCheckSaveRequestModel.ROUTE_EXPTRUCK, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":ROUTE_EXPCARGO", tCSCLCheckSaveRequestModel.ROUTE_EXPCARGO, OracleMappingType.Double, ParameterDirection.Input);
                
                // Tank capacities and opening and closing readings are bound per tank, for two
                // tanks each. Nothing here compares a reading with its capacity.
                parameters.Add(":CAPACITYTANK1", tCSCLCheckSaveRequestModel.CAPACITYTANK1, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CAPACITYTANK2", tCSCLCheckSaveRequestModel.CAPACITYTANK2, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":OPENTANK1", tCSCLCheckSaveRequestModel.OPENTANK1, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":OPENTANK2", tCSCLCheckSaveRequestModel.OPENTANK2, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CLOSTANK1", tCSCLCheckSaveRequestModel.CLOSTANK1, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CLOSTANK2", tCSCLCheckSaveRequestModel.CLOSTANK2, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":DRIVERPAYMENT", tCSCLCheckSaveRequestModel.DRIVERPAYMENT, OracleMappingType.Double, ParameterDirection.Input);
                
                // CASH_CHEQUE is text, while the payment amounts on either side of it are numbers.
                parameters.Add(":CASH_CHEQUE", tCSCLCheckSaveRequestModel.CASH_CHEQUE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":DIESELPAYMENT", tCSCLCheckSaveRequestModel.DIESELPAYMENT, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":TOTAL_CNSRECEIVED", tCSCLCheckSaveRequestModel.TOTAL_CNSRECEIVED, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":ROUTENO", tCSCLCheckSaveRequestModel.ROUTENO, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":TDS", tCSCLCheckSaveRequestModel.TDS, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CLAIMS", tCSCLCheckSaveRequestModel.CLAIMS, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":OTHER", tCSCLCheckSaveRequestModel.OTHER, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CHEQUENO", tCSCLCheckSaveRequestModel.CHEQUENO, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameters.Add(":DEDUCTION", tCSCLCheckSaveRequestModel.DEDUCTION, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":CHEQUEDATE", tCSCLCheckSaveRequestModel.CHEQUEDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                // TOTALDEDUCTION is taken from the request as given. It is not computed here from
                // TDS, CLAIMS, OTHER or DEDUCTION.
                parameters.Add(":TOTALDEDUCTION", tCSCLCheckSaveRequestModel.TOTALDEDUCTION, OracleMappingType.Double, ParameterDirection.Input);

                // The vehicle and driver identifiers, including the separate _MUST pair, are text
                // inputs passed straight through.
                parameters.Add(":REGIS_NO", tCSCLCheckSaveRequestModel.REGIS_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":LRY_CHASIS_NO", tCSCLCheckSaveRequestModel.LRY_CHASIS_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":LRY_BRANCH_BRANCH_CODE", tCSCLCheckSaveRequestModel.LRY_BRANCH_BRANCH_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":DRIVER_CODE", tCSCLCheckSaveRequestModel.DRIVER_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":DRIVER_BRANCH_CODE", tCSCLCheckSaveRequestModel.DRIVER_BRANCH_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":DRIVER_CODE_MUST", tCSCLCheckSaveRequestModel.DRIVER_CODE_MUST, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":DRIVER_BRANCH_CODE_MUST", tCSCLCheckSaveRequestModel.DRIVER_BRANCH_CODE_MUST, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":EMP_CODE", tCSCLCheckSaveRequestModel.EMP_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":DAYSALLOW", tCSCLCheckSaveRequestModel.DAYSALLOW, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":DAYSAMOUNT", tCSCLCheckSaveRequestModel.DAYSAMOUNT, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":GLCODE", tCSCLCheckSaveRequestModel.GLCODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                // CBS_NO, AUD_BRANCH_TYPE, FLEETNO and CBS_DATE are text inputs bound unchanged.
                parameters.Add(":CBS_NO", tCSCLCheckSaveRequestModel.CBS_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":AUD_BRANCH_TYPE", tCSCLCheckSaveRequestModel.AUD_BRANCH_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":FLEETNO", tCSCLCheckSaveRequestModel.FLEETNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                parameters.Add(":CBS_DATE", tCSCLCheckSaveRequestModel.CBS_DATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                // The door collection and delivery totals bind as single numbers here. They are
                // independent of the per-row amounts in the doorDeliveries and
                // doorDlyLocalCollections arrays bound later.
                parameters.Add(":DOORCOLLECTION", tCSCLCheckSaveRequestModel.DOORCOLLECTION, OracleMappingType.Double, ParameterDirection.Input);
                
                parameters.Add(":DOORDELIVERY", tCSCLCheckSaveRequestModel.DOORDELIVERY, OracleMappingType.Double, ParameterDirection.Input);

                parameters.Add(":OVERHEIGHT", tCSCLCheckSaveRequestModel.OVERHEIGHT, OracleMappingType.Double, ParameterDirection.Input);

                parameters.Add(":OVERWEIGHT", tCSCLCheckSaveRequestModel.OVERWEIGHT, OracleMappingType.Double, ParameterDirection.Input);

                parameters.Add(":CHECKPOSTBEHTI", tCSCLCheckSaveRequestModel.CHECKPOSTBEHTI, OracleMappingType.Double, ParameterDirection.Input);

                // TOT_OTHEXP is passed as supplied. It is not summed from the overheight,
                // overweight and checkpost values above.
                parameters.Add(":TOT_OTHEXP", tCSCLCheckSaveRequestModel.TOT_OTHEXP, OracleMappingType.Double, ParameterDirection.Input);

                // VENDORID is bound as a number, while the vendor bill number and date that follow
                // are text.
                parameters.Add(":VENDORID", tCSCLCheckSaveRequestModel.VENDORID, OracleMappingType.Double, ParameterDirection.Input);

                parameters.Add(":VENDOR_BILLNO", tCSCLCheckSaveRequestModel.VENDOR_BILLNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameters.Add(":VENDOR_BILLDATE", tCSCLCheckSaveRequestModel.VENDOR_BILLDATE, OracleMappingType.Varchar2, ParameterDirection.Input);

                // These three parameter names are lowercase, unlike the rest, and are sent exactly
                // as written.
                parameters.Add(":excessweight", tCSCLCheckSaveRequestModel.excessweight, OracleMappingType.Double, ParameterDirection.Input);

                parameters.Add(":extrakm", tCSCLCheckSaveRequestModel.extrakm, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":touchingpoint", tCSCLCheckSaveRequestModel.touchingpoint, OracleMappingType.Double, ParameterDirection.Input);
                // REMARKS is free text bound as Varchar2 with no size set here.
                parameters.Add(":REMARKS", tCSCLCheckSaveRequestModel.REMARKS, OracleMappingType.Varchar2, ParameterDirection.Input);

                // CRANEEXP is a single header amount. The per-row crane figures come from the
                // cranExpenseDetails and loadingUnloadings arrays.
                parameters.Add(":CRANEEXP", tCSCLCheckSaveRequestModel.CRANEEXP, OracleMappingType.Double, ParameterDirection.Input);

                // VNDRPANNO is the last scalar input; everything added after it is an array or the
                // output.
                parameters.Add(":VNDRPANNO", tCSCLCheckSaveRequestModel.VNDRPANNO, OracleMappingType.Varchar2, ParameterDirection.Input);

                   
                // This is a second pass over the same six conditions. Arrays are added only for
                // non-empty lists, so when a list is null or empty the command carries no
                // parameter of that name at all, not an empty or null array. Each condition must
                // stay identical to the one that filled the arrays, or a null array would be
                // bound.
                if (tCSCLCheckSaveRequestModel.dispatchArrivals != null && tCSCLCheckSaveRequestModel.dispatchArrivals.Count > 0)
                {
                    // PLSQLAssociativeArray binds the whole .NET array as one PL/SQL index-by
                    // table parameter, so every row of the group travels in this single call
                    // instead of one call per row.
                    parameters.Add(":D_CLNBRN", D_CLNBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_CLNNO", D_CLNNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_CLNDT", D_CLNDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    // Numeric columns use the Double element type, matching the double[] built in
                    // the first pass.
                    parameters.Add(":D_LOADWT", D_LOADWT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_ARRDT", D_ARRDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_ARRTIME", D_ARRTIME, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_DESPDT", D_DESPDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_DESPTIME", D_DESPTIME, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                }
                // Binds the arrays filled from doorDeliveries; all six have doorDeliveries.Count
                // elements.
                if (tCSCLCheckSaveRequestModel.doorDeliveries != null && tCSCLCheckSaveRequestModel.doorDeliveries.Count > 0)
                {
                    parameters.Add(":D_DLYCNSBRN", D_DLYCNSBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_DLYCNSNO", D_DLYCNSNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_DLYCNSDT", D_DLYCNSDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    // Extra kilometres and both amount columns bind as Double arrays of the same
                    // length as the text arrays above.
                    parameters.Add(":D_DLYEXTKM", D_DLYEXTKM, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_DLYCNSAMT", D_DLYCNSAMT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_DLYEXTAMT", D_DLYEXTAMT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                }
                // Binds the four local collection arrays under the same test that filled them.
                if (tCSCLCheckSaveRequestModel.doorDlyLocalCollections != null && tCSCLCheckSaveRequestModel.doorDlyLocalCollections.Count > 0)
                {
                    parameters.Add(":D_COLCNSBRN", D_COLCNSBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_COLCNSNO", D_COLCNSNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_COLCNSDT", D_COLCNSDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_COLCNSAMT", D_COLCNSAMT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                }
                // Binds the ten SRS arrays; each has sRSLists.Count elements.
                if (tCSCLCheckSaveRequestModel.sRSLists != null && tCSCLCheckSaveRequestModel.sRSLists.Count > 0)
                {
                    parameters.Add(":D_SRS_STN", D_SRS_STN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_SRS_RPR_CD", D_SRS_RPR_CD, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_SRS_JOB_CD", D_SRS_JOB_CD, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_SRS_VEN", D_SRS_VEN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    // Quantity, bill amount and pass amount are the SRS group's numeric columns.
                    parameters.Add(":D_SRS_QTY", D_SRS_QTY, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_SRS_UOM", D_SRS_UOM, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_SRS_BILLNO", D_SRS_BILLNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_SRS_BILLDT", D_SRS_BILLDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_SRS_BILLAMT", D_SRS_BILLAMT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_SRS_PASSAMT", D_SRS_PASSAMT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                }
                // Binds the five loading arrays built from loadingUnloadings.
                if (tCSCLCheckSaveRequestModel.loadingUnloadings != null && tCSCLCheckSaveRequestModel.loadingUnloadings.Count > 0)
                {
                    parameters.Add(":D_LOAD_LOC", D_LOAD_LOC, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_LOAD_DATE", D_LOAD_DATE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_LOAD_TYPE", D_LOAD_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_LOAD_HAND", D_LOAD_HAND, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_LOAD_CRANE", D_LOAD_CRANE, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                }

                // Binds the crane expense arrays; this is the last group before the output
                // parameter.
                if (tCSCLCheckSaveRequestModel.cranExpenseDetails != null && tCSCLCheckSaveRequestModel.cranExpenseDetails.Count > 0)
                {
                    parameters.Add(":D_CRNCNSBRN", D_CRNCNSBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_CRNCNSNO", D_CRNCNSNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_CRNCNSDT", D_CRNCNSDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                    parameters.Add(":D_CRNCNSAMT", D_CRNCNSAMT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                }
                // The only output: a Varchar2 of size 500 that the procedure fills with its status
                // text. It carries no value in and is added after all inputs.
                parameters.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // Package-qualified procedure name. With CommandType.StoredProcedure the provider
                // calls it by name, not as SQL text.
                var proc = "CP_TCS_PKG.cp_save_data";

                // QueryMultiple runs the procedure. Any result sets it opens are never read, and
                // the reader is disposed at once, so the command has finished before p_error is
                // read.
                var multi = Dapper.SqlMapper.QueryMultiple(DbConnection, proc, param: parameters, commandType: CommandType.StoredProcedure);
                multi.Dispose();
                // Reads the text the procedure left in p_error after execution has completed.
                string response = parameters.Get<string>("@p_error");
                // A null p_error leaves Status_Message null; any other text is copied as it is,
                // and this method does not interpret it.
                if (response != null)
                {
                    updateErrorModel.Status_Message = response;
                }
            }
            catch (Exception ex) { throw; }
            // Only Status_Message is ever assigned in this method; Status_Code stays null on every
            // path that returns.
            return updateErrorModel; 

        }
        #endregion SaveData
    }
}
