/*
 * Runs Oracle stored procedures through Dapper and Dapper.Oracle over the DbConnection inherited
 * from BaseRepository, and maps the ref cursors they return into view-model lists. Each method
 * builds its own OracleDynamicParameters, binds inputs taken from the request or from method
 * arguments, and declares ref-cursor and message outputs. It then executes the procedure with
 * QueryMultiple and reads the cursors, or the output message, afterwards. Problems come back
 * inside an ErrorModelcs, either as the procedure's MSG or ERRMSG text or as "No Data Found" when
 * a checked cursor is empty. The methods keep no fields and share nothing but DbConnection, so
 * they can be called in any order. Any Oracle or mapping exception is rethrown unchanged to the
 * caller.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Every public method follows one recipe: bind parameters, call one procedure, then turn its
    /// outputs into a result model. Changing a procedure's signature therefore touches only the one
    /// method that calls it, except for brs_rep.AUTO_BRS_REP, which four report methods share.
    /// </summary>
    public class BRSOnlineRepository : BaseRepository<BRSOnlineACYearVM>, IBRSOnlineRepository
    {
        /// <summary>
        /// Returns all rows of the ACYR_CUR cursor produced by ONLINE_BRS_PKG.GET_ACYRCD, which is
        /// called with no input parameters.
        /// </summary>
        public BRSOnlineACYearVM.BRSOnlineACYearList getACYear(BRSOnlineACYearRequestModel inputParameter)
        {
            try
            {
                // The error holder is created up front but is attached to the result only on the
                // empty-cursor path.
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineACYearVM.BRSOnlineACYearList BRSYearListVM = new BRSOnlineACYearVM.BRSOnlineACYearList();
                List<BRSOnlineACYearVM.BRSOnlineACYear> brsYearList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                    // The ref cursor is declared as an output with a null value so the procedure
                    // can open it. QueryMultiple then exposes it as a result set that Read can
                    // map.
                    parameters.Add(":ACYR_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    string StrQuery = "ONLINE_BRS_PKG.GET_ACYRCD";
                    // QueryMultiple returns a grid reader, and each Read call consumes the next
                    // result set from it.
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    // ToList buffers every row at once, so the Count test below reflects the whole
                    // cursor and not a partial read.
                    brsYearList = result.Read<BRSOnlineACYearVM.BRSOnlineACYear>().ToList();
               
                    // Example: a cursor with zero rows gives a model whose Error.Status_Message is
                    // "No Data Found" and bRSOnlineACYears is not assigned here. Three rows give
                    // those three rows and no Error set by this method.
                    if (brsYearList.Count == 0)
                    {

                        errorModelcs.Status_Message = "No Data Found";
                        BRSYearListVM.Error = errorModelcs;
                    }
                else
                {
                    BRSYearListVM.bRSOnlineACYears = brsYearList;
                }
                return BRSYearListVM;
            }
            catch
            {
                // The bare throw rethrows with the original stack trace. Nothing is logged or
                // wrapped, so callers see the Dapper or Oracle exception directly.
                throw;
            }
        }

        /// <summary>
        /// Lists branches for an account centre and division. The procedure's MSG output is checked
        /// first: a non-null message becomes the error and the cursor is never read.
        /// </summary>
        public BRSOnlineACBranchVM.BRSOnlineACBranchList getACBranch(BRSOnlineACBranchRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineACBranchVM.BRSOnlineACBranchList BRSACListVM = new BRSOnlineACBranchVM.BRSOnlineACBranchList();
                List<BRSOnlineACBranchVM.BRSOnlineACBranch> brsBranchList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":ACCNTR", inputParameter.accntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                // BRNTYP is sent as a fixed literal and not taken from the request, so every call
                // passes the same branch-type value.
                parameters.Add(":BRNTYP", "CRPT", OracleMappingType.Varchar2, ParameterDirection.Input);
                // divCode uses the Double mapping, unlike the Varchar2 account centre bound just
                // above.
                parameters.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":BRN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    // A Varchar2 output needs an explicit size, and 500 gives the procedure's
                    // message that much room.
                    parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);

                    string StrQuery = "ONLINE_BRS_PKG.GET_ACCNR";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);


                    // Output values are filled when the command executes, so MSG can only be read
                    // after QueryMultiple has run.
                    String str = parameters.Get<string>("@MSG");
                    // Any non-null message takes precedence over the cursor. For example, a
                    // message with ten branch rows waiting still returns only the error.
                    if (str != null)
                    {
                        errorModelcs.Status_Message = str;
                        BRSACListVM.Error = errorModelcs;
                    }
                    else
                    {
                        // This line is reached only when MSG is null. An empty cursor then gets
                        // the same "No Data Found" handling as the lookup methods.
                        brsBranchList = result.Read<BRSOnlineACBranchVM.BRSOnlineACBranch>().ToList();

                        if (brsBranchList.Count == 0)
                        {

                            errorModelcs.Status_Message = "No Data Found";
                            BRSACListVM.Error = errorModelcs;
                        }
                        else
                        {
                            BRSACListVM.bRSOnlineACBranches = brsBranchList;
                        }
                    }

                    // Each call sets exactly one of Error or bRSOnlineACBranches.
                    return BRSACListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Takes the year request type, but only its AcCenter field is bound, as the ACCNTR input
        /// of GET_MONTH.
        /// </summary>
        public BRSOnlineMonthVM.BRSOnlineMonthVMList getMonth(BRSOnlineACYearRequestModel inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineMonthVM.BRSOnlineMonthVMList BRSMonthListVM = new BRSOnlineMonthVM.BRSOnlineMonthVMList();
                List<BRSOnlineMonthVM.BRSOnlineMonth> brsMonthList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":ACCNTR", inputParameter.AcCenter, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MON_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    string StrQuery = "ONLINE_BRS_PKG.GET_MONTH";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    // This uses the same single-cursor pattern as getACYear: rows are buffered and
                    // an empty result is reported as "No Data Found".
                    brsMonthList = result.Read<BRSOnlineMonthVM.BRSOnlineMonth>().ToList();
                    if (brsMonthList.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        BRSMonthListVM.Error = errorModelcs;
                    }
                    else
                    {
                        BRSMonthListVM.bRSOnlineMonths = brsMonthList;
                    }

                    return BRSMonthListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches bank account codes for one account centre. The input name here is ACCNT, not the
        /// ACCNTR used by the methods above.
        /// </summary>
        public BRSOnlineBankAccCodeVM.BRSOnlineBankAccCodeList getBankAccCode(BRSOnlineBankAccCodeRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineBankAccCodeVM.BRSOnlineBankAccCodeList BRSBankAccCodeListVM = new BRSOnlineBankAccCodeVM.BRSOnlineBankAccCodeList();
                List<BRSOnlineBankAccCodeVM.BRSOnlineBankAccCode> brsBankAccCodeList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":ACCNT", inputParameter.accntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACCD_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    string StrQuery = "ONLINE_BRS_PKG.GET_BNKCD";

                    // No message output is declared for GET_BNKCD, so the cursor alone decides
                    // success.
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);



                    // Rows come from ACCD_CUR. An empty list produces the error instead of an
                    // empty collection.
                    brsBankAccCodeList = result.Read<BRSOnlineBankAccCodeVM.BRSOnlineBankAccCode>().ToList();
                    if (brsBankAccCodeList.Count == 0)
                    {

                        errorModelcs.Status_Message = "No Data Found";
                        BRSBankAccCodeListVM.Error = errorModelcs;
                    }
                    else
                    {
                        BRSBankAccCodeListVM.bRSOnlineBankAccCodes = brsBankAccCodeList;
                    }
                    return BRSBankAccCodeListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Narrows account numbers by both account centre and bank account code, and both inputs
        /// are bound as Varchar2.
        /// </summary>
        public BRSOnlineBankAccNumberVM.BRSOnlineBankAccNumberList getBankAccNumber(BRSOnlineBankAccNumberRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineBankAccNumberVM.BRSOnlineBankAccNumberList BRSBankAccNumberListVM = new BRSOnlineBankAccNumberVM.BRSOnlineBankAccNumberList();
                List<BRSOnlineBankAccNumberVM.BRSOnlineBankAccNumber> brsBankAccNumberList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":ACCNT", inputParameter.accntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BNKCD", inputParameter.bankAccCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNO_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    string StrQuery = "ONLINE_BRS_PKG.GET_ACNO";

                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);



                    // If either input matches nothing, the cursor is empty and the caller receives
                    // "No Data Found" rather than an empty list.
                    brsBankAccNumberList = result.Read<BRSOnlineBankAccNumberVM.BRSOnlineBankAccNumber>().ToList();
                    if (brsBankAccNumberList.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found";
                        BRSBankAccNumberListVM.Error = errorModelcs;
                    }
                    else
                    {
                        BRSBankAccNumberListVM.bRSOnlineBankAccNumbers = brsBankAccNumberList;
                    }
                    return BRSBankAccNumberListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up dates for a year code and a month. acYearCd uses the Double mapping while month
        /// is Varchar2, so the two inputs are typed differently.
        /// </summary>
        public BRSOnlineDateVM.BRSOnlineDateList getDate(BRSOnlineDateRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineDateVM.BRSOnlineDateList BRSDateListVM = new BRSOnlineDateVM.BRSOnlineDateList();
                List<BRSOnlineDateVM.BRSOnlineDate> brsDateList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":ACYRCD", inputParameter.acYearCd, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":MONTH", inputParameter.month, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DATE_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    string StrQuery = "ONLINE_BRS_PKG.GET_DATE";

                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);



                    // DATE_CUR is the only cursor, and its rows are mapped by column name onto
                    // BRSOnlineDate.
                    brsDateList = result.Read<BRSOnlineDateVM.BRSOnlineDate>().ToList();
                    if (brsDateList.Count == 0)
                    {

                        errorModelcs.Status_Message = "No Data Found";
                        BRSDateListVM.Error = errorModelcs;
                    }
                    else
                    {
                        BRSDateListVM.bRSOnlineDates = brsDateList;
                    }
                    return BRSDateListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs SHOW_DATA with seven inputs and gets four cursors back in one round trip. When MSG
        /// is null all four lists are assigned, each possibly empty, because no count check is made
        /// here.
        /// </summary>
        public BRSOnlineShowDataVM.BRSOnlineShowDataList getShowData(BRSOnlineShowDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineShowDataVM.BRSOnlineShowDataList BRSListVM = new BRSOnlineShowDataVM.BRSOnlineShowDataList();
                List<BRSOnlineShowDataVM.BRSOnlineCBSData> brsList = null;
                List<BRSOnlineShowDataVM.BRSOnlineBankData> bankDataList = null;
                List<BRSOnlineShowDataVM.BRSOnlineBankBalancedata> bankBalanceList = null;
                List<BRSOnlineShowDataVM.BRSOnlineBankTotalData> totalDataList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                    // getCBSShowData binds the same seven inputs from the same request type under
                    // the same names.
                    parameters.Add(":ACCNTR", inputParameter.acCntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":MONYR", inputParameter.monthYear, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":BNKCD", inputParameter.bankCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":BNKACNO", inputParameter.bankAccNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":DIV", inputParameter.divCode, OracleMappingType.Double, ParameterDirection.Input);
                    parameters.Add(":FDATE", inputParameter.fromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":TDATE", inputParameter.todate, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // FRZMSG is an output alongside MSG. This method decides the outcome from MSG
                    // alone.
                    parameters.Add(":FRZMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                    // The four ref cursors are returned as result sets in the order they are
                    // declared here, which is the order the Reads below rely on.
                    parameters.Add(":CBS_DATA_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    parameters.Add(":BNK_DATA_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    parameters.Add(":BANKBAL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    parameters.Add(":TOT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                    string StrQuery = "ONLINE_BRS_PKG.SHOW_DATA";

                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    // A non-null MSG stops all reading: none of the four cursors is mapped and all
                    // four list properties stay unassigned by this method.
                    String str = parameters.Get<string>("@MSG");
                    if (str != null)
                    {
                        errorModelcs.Status_Message = str;
                        BRSListVM.Error = errorModelcs;
                    }
                    else
                    {
                        // Each Read takes the next result set, so these four calls must stay in
                        // this order, matching the CBS, bank, bank-balance and total cursors in
                        // turn. Swapping two of them would map rows onto the wrong type.
                        brsList = result.Read<BRSOnlineShowDataVM.BRSOnlineCBSData>().ToList();
                        bankDataList = result.Read<BRSOnlineShowDataVM.BRSOnlineBankData>().ToList();
                        bankBalanceList = result.Read<BRSOnlineShowDataVM.BRSOnlineBankBalancedata>().ToList();
                        totalDataList = result.Read<BRSOnlineShowDataVM.BRSOnlineBankTotalData>().ToList();
                        BRSListVM.CBSData = brsList;
                        BRSListVM.BankData = bankDataList;
                        BRSListVM.BankBalData = bankBalanceList;
                        BRSListVM.TotalData = totalDataList;
                    }

                    return BRSListVM;
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Calls get_data with the SHOW_DATA inputs but a single cursor. Unlike getShowData, it
        /// judges the outcome only by whether CBS_DATA_CUR has rows and never reads MSG.
        /// </summary>
        public BRSOnlineCBSShowDataVM.BRSOnlineCBSShowDataList getCBSShowData(BRSOnlineShowDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineCBSShowDataVM.BRSOnlineCBSShowDataList BRSCBSShowListVM = new BRSOnlineCBSShowDataVM.BRSOnlineCBSShowDataList();
                List<BRSOnlineCBSShowDataVM.BRSOnlineCBSShowData> brsCBSList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":ACCNTR", inputParameter.acCntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MONYR", inputParameter.monthYear, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BNKCD", inputParameter.bankCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BNKACNO", inputParameter.bankAccNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIV", inputParameter.divCode, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":FDATE", inputParameter.fromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", inputParameter.todate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FRZMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                parameters.Add(":CBS_DATA_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                    // The procedure name carries no package prefix, so Oracle resolves it through
                    // the connection's schema or synonyms.
                    string StrQuery = "get_data";

                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);



                    // Only the CBS cursor is mapped, onto BRSOnlineCBSShowData. An empty result
                    // becomes "No Data Found".
                    brsCBSList = result.Read<BRSOnlineCBSShowDataVM.BRSOnlineCBSShowData>().ToList();
                    if (brsCBSList.Count == 0)
                    {

                        errorModelcs.Status_Message = "No Data Found";
                        BRSCBSShowListVM.Error = errorModelcs;
                    }
                    else
                    {
                        BRSCBSShowListVM.bRSOnlineCBSShows = brsCBSList;
                    }
                    return BRSCBSShowListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs brs_consol_pkg with a date range and an account centre, then returns a new
        /// ErrorModelcs on which this method sets no message. Success is signalled only by the
        /// absence of an exception.
        /// </summary>
        public ErrorModelcs MatchEntryData(BRSOnlineMatchEntryRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                    parameters.Add(":FDATE", inputParameter.fromdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":TDATE", inputParameter.todate, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // The account-centre input is named ACNTR here, spelled differently from the
                    // ACCNTR and ACCNT used elsewhere.
                    parameters.Add(":ACNTR", inputParameter.acCntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                    string StrQuery = "brs_consol_pkg";

                    // No output parameters are declared, so the call either completes or throws,
                    // and any Oracle error reaches the caller through the rethrow below.
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    return errorModelcs;
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Fetches one row from the SEQ_CUR cursor of BRS_MATCH_BATCHID and exposes it as
        /// bRSOnlineBatchIds, which is a single object rather than a list.
        /// </summary>
        public BRSOnlineBatchIdVM.BRSOnlineBatchIdList getBranchId(BRSOnlineACYearRequestModel inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineBatchIdVM.BRSOnlineBatchIdList BRSBatchIdListVM = new BRSOnlineBatchIdVM.BRSOnlineBatchIdList();
                BRSOnlineBatchIdVM.BRSOnlineBatchId brsBatchIdList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":SEQ_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    string StrQuery = "ONLINE_BRS_PKG.BRS_MATCH_BATCHID";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    // FirstOrDefault keeps only the first row of the cursor, and any further rows
                    // are discarded.
                    brsBatchIdList = result.Read<BRSOnlineBatchIdVM.BRSOnlineBatchId>().FirstOrDefault();
                    if (brsBatchIdList.NEXTVAL == "")
                    {

                        errorModelcs.Status_Message = "No Data Found";
                        BRSBatchIdListVM.Error = errorModelcs;
                    }
                    else
                    {

                        // On success the whole row object is handed over, so callers read NEXTVAL
                        // through bRSOnlineBatchIds.
                        BRSBatchIdListVM.bRSOnlineBatchIds = brsBatchIdList;
                    }

                    return BRSBatchIdListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends a batch of entries to MATCH_GRID in one call, with each column as its own array.
        /// It returns the rows of MATCH_CUR, or the procedure's MSG as an error.
        /// </summary>
        public BRSOnlineSelectEntryGridShowVM.BRSOnlineSelectEntryGridShowList SelectEntryData(string Division, string accntr, string AUD_USER, string[] REFNO, string[] CHQ_ADV_NO, string[] PARTY_COST_CODE, string[] CHQ_ADV_DATE, string[] VALUE_DATE, double[] CR_AMT, double[] DR_AMT, string[] hdnUniqueId, string[] IDCBS, string[] IDBANK, string BATCHID1, string[] SRNOBank, string[] SRNOCBS, string AUD_DATE)
        {
            // The result model is created outside the try, but because the catch rethrows, it is
            // returned only on the normal path.
            BRSOnlineSelectEntryGridShowVM.BRSOnlineSelectEntryGridShowList insertmessagelist = new BRSOnlineSelectEntryGridShowVM.BRSOnlineSelectEntryGridShowList();
            List<BRSOnlineSelectEntryGridShowVM.BRSOnlineSelectEntryGridShow> BRSOnlineList = null;
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                
                    parameters.Add(":ACCNT", accntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":AUDUSER", AUD_USER, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // PLSQLAssociativeArray binds the whole string array as one PL/SQL index-by
                    // collection, so every element reaches the procedure in a single call instead
                    // of one call per row.
                    parameters.Add(":D_REF_NO", REFNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_CHQ_ADV_NO", CHQ_ADV_NO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_PARTY_COST_CODE", PARTY_COST_CODE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_CHQ_ADV_DAT", CHQ_ADV_DATE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_VALUE_DATE", VALUE_DATE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    // Credit and debit amounts go in as two separate double arrays with the Double
                    // mapping.
                    parameters.Add(":D_CR_AMT", CR_AMT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_DR_AMT", DR_AMT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_HDNUNIID", hdnUniqueId, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_IDCBS", IDCBS, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_IDBANK", IDBANK, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    // BATCHID is one scalar shared by the whole call and is bound between the
                    // array parameters rather than as one of them.
                    parameters.Add(":BATCHID", BATCHID1, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":D_SRNOBAN", SRNOBank, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_SRNOCBS", SRNOCBS, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    // AUD_DATE is passed as a plain string, so its format is whatever the caller
                    // supplies.
                    parameters.Add(":AUD_DATE", AUD_DATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":MATCH_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                    string StrQuery = "online_brs_pkg.MATCH_GRID";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: CommandType.StoredProcedure);

                    // As in getShowData, a non-null MSG wins: MATCH_CUR is then not read and only
                    // Error is set.
                    String str = parameters.Get<string>("@MSG");
                    if (str != null)
                    {
                        errorModelcs.Status_Message = str;
                        insertmessagelist.Error = errorModelcs;
                    }
                    else
                    {
                        // No count check is made here, so an empty MATCH_CUR yields an empty list
                        // and no error.
                        BRSOnlineList = result.Read<BRSOnlineSelectEntryGridShowVM.BRSOnlineSelectEntryGridShow>().ToList();
                        insertmessagelist.bRSOnlineSelectEntryGridShows = BRSOnlineList;
                    }
                    return insertmessagelist;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sends edited grid rows to UPDATE_GRID as arrays, plus scalar account, date and user
        /// values. It returns only the procedure's MSG text.
        /// </summary>
        public ErrorModelcs UnmatchUpdate(string Division, string AcCntr, string frmdate, string audUser, string BankAccNo, string BankAccCd, string[] REFNO, string[] DESCRIPTION, string[] CHQ, string[] DATE, string[] VALUE_DATE, double[] CR_amt, double[] DR_amt, string[] SR_NO_BANK, string[] SR_NO_CBS, string[] BatchId)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                    parameters.Add(":ACCNT", AcCntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":FDATE", frmdate, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":AUSER", audUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":BNKACNO", BankAccNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":BNKACCD", BankAccCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // Unlike SelectEntryData, the batch identifier here is an array bound as a
                    // collection, not a single scalar.
                    parameters.Add(":D_BATCHID", BatchId, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_REF_NO", REFNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_NARR", DESCRIPTION, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_CHQ_ADV_NO", CHQ, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_CHQ_ADV_DAT", DATE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_VALUE_DATE", VALUE_DATE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_CR_AMT", CR_amt, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_DR_AMT", DR_amt, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_SRNOBAN", SR_NO_BANK, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    parameters.Add(":D_SRNOCBS", SR_NO_CBS, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                    // MSG is the only output and no cursor is declared, so the grid returned by
                    // QueryMultiple has nothing for this method to read.
                    parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                    string StrQuery = "online_brs_pkg.UPDATE_GRID";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: CommandType.StoredProcedure);

                    String str = parameters.Get<string>("@MSG");
                    // A non-null MSG is copied into Status_Message. A null one leaves the returned
                    // object without a message from this method. There is no Error wrapper because
                    // ErrorModelcs itself is returned.
                    if (str != null)
                    {
                        errorModelcs.Status_Message = str;
                    }
                    return errorModelcs;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This is one of four report methods that share brs_rep.AUTO_BRS_REP with identical
        /// inputs. They differ only in the REPTYP literal and the row type that REP_OUT is mapped
        /// to.
        /// </summary>
        public BRSOnlineCBSMatchedDataVM.BRSOnlineCBSMatchedDataList getCBSMatched(BRSOnlineCBSMatchedRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineCBSMatchedDataVM.BRSOnlineCBSMatchedDataList BRSCBSMatchedListVM = new BRSOnlineCBSMatchedDataVM.BRSOnlineCBSMatchedDataList();
                List<BRSOnlineCBSMatchedDataVM.BRSOnlineCBSMatchedData> brsCBSMatchedList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // REPTYP selects what the shared procedure produces, and this method always sends
                // its own fixed code.
                parameters.Add(":REPTYP", "CBSM", OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTR", inputParameter.AcCntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BNKCD", inputParameter.BankAccCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNO", inputParameter.BankAccNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                // YearMonth is passed through unparsed as Varchar2, so its format must suit the
                // procedure.
                parameters.Add(":YRMN", inputParameter.YearMonth, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":REP_OUT", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    string StrQuery = "brs_rep.AUTO_BRS_REP";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: CommandType.StoredProcedure);

                    // Dapper maps REP_OUT columns by name onto BRSOnlineCBSMatchedData, so the
                    // columns returned for this REPTYP must match that type's properties.
                    brsCBSMatchedList = result.Read<BRSOnlineCBSMatchedDataVM.BRSOnlineCBSMatchedData>().ToList();
                    if (brsCBSMatchedList.Count == 0)
                    {

                        errorModelcs.Status_Message = "No Data Found";
                        BRSCBSMatchedListVM.Error = errorModelcs;
                    }
                    else
                    {
                        // The list is stored in CBSMatchedDatas on success, and Error is left
                        // unset by this method.
                        BRSCBSMatchedListVM.CBSMatchedDatas = brsCBSMatchedList;
                    }
                    return BRSCBSMatchedListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This is the same call as getCBSMatched with a different REPTYP code. The rows are mapped
        /// onto the unmatched-CBS row type instead.
        /// </summary>
        public BRSOnlineCBSUnMatchedDataVM.BRSOnlineCBSUnMatchedDataList getCBSUnMatched(BRSOnlineCBSMatchedRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineCBSUnMatchedDataVM.BRSOnlineCBSUnMatchedDataList BRSCBSUnMatchedListVM = new BRSOnlineCBSUnMatchedDataVM.BRSOnlineCBSUnMatchedDataList();
                List<BRSOnlineCBSUnMatchedDataVM.BRSOnlineCBSUnMatchedData> BRSCBSUnMatchedList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // Only this literal separates the call from its three siblings, so changing it
                // changes which report comes back.
                parameters.Add(":REPTYP", "CBSU", OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTR", inputParameter.AcCntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BNKCD", inputParameter.BankAccCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNO", inputParameter.BankAccNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":YRMN", inputParameter.YearMonth, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":REP_OUT", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                string StrQuery = "brs_rep.AUTO_BRS_REP";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: CommandType.StoredProcedure);

                    // If the procedure returns columns that do not fit BRSOnlineCBSUnMatchedData,
                    // those properties are simply left unfilled by Dapper rather than raising an
                    // error.
                    BRSCBSUnMatchedList = result.Read<BRSOnlineCBSUnMatchedDataVM.BRSOnlineCBSUnMatchedData>().ToList();
                    if (BRSCBSUnMatchedList.Count == 0)
                    {

                        errorModelcs.Status_Message = "No Data Found";
                        BRSCBSUnMatchedListVM.Error = errorModelcs;
                    }
                    else
                    {
                        BRSCBSUnMatchedListVM.bRSOnlineCBSUnMatchedDatas = BRSCBSUnMatchedList;
                    }
                    return BRSCBSUnMatchedListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This is the bank-side counterpart of getCBSMatched: same procedure and inputs, a
        /// different REPTYP literal, and mapping onto BRSOnlineBankMatchedData.
        /// </summary>
        public BRSOnlineBankMatchedDataVM.BRSOnlineBankMatchedDataList getBankMatched(BRSOnlineCBSMatchedRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineBankMatchedDataVM.BRSOnlineBankMatchedDataList BRSBankMatchedListVM = new BRSOnlineBankMatchedDataVM.BRSOnlineBankMatchedDataList();
                List<BRSOnlineBankMatchedDataVM.BRSOnlineBankMatchedData> BRSBankMatchedList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":REPTYP", "BNKM", OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTR", inputParameter.AcCntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BNKCD", inputParameter.BankAccCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNO", inputParameter.BankAccNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":YRMN", inputParameter.YearMonth, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":REP_OUT", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    string StrQuery = "brs_rep.AUTO_BRS_REP";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: CommandType.StoredProcedure);

                    // An empty REP_OUT gives "No Data Found". Otherwise the buffered rows go into
                    // bRSOnlineBankMatchedDatas.
                    BRSBankMatchedList = result.Read<BRSOnlineBankMatchedDataVM.BRSOnlineBankMatchedData>().ToList();
                    if (BRSBankMatchedList.Count == 0)
                    {

                        errorModelcs.Status_Message = "No Data Found";
                        BRSBankMatchedListVM.Error = errorModelcs;
                    }
                    else
                    {
                        BRSBankMatchedListVM.bRSOnlineBankMatchedDatas = BRSBankMatchedList;
                    }
                    return BRSBankMatchedListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This is the fourth report variant, combining the bank side with its own REPTYP literal.
        /// Rows are mapped onto BRSOnlineBankUnMatchedData.
        /// </summary>
        public BRSOnlineBankUnMatchedDataVM.BRSOnlineBankUnMatchedDataList getBankUnMatched(BRSOnlineCBSMatchedRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                BRSOnlineBankUnMatchedDataVM.BRSOnlineBankUnMatchedDataList BRSBankUnMatchedListVM = new BRSOnlineBankUnMatchedDataVM.BRSOnlineBankUnMatchedDataList();
                List<BRSOnlineBankUnMatchedDataVM.BRSOnlineBankUnMatchedData> BRSBankUnMatchedList = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":REPTYP", "BNKU", OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTR", inputParameter.AcCntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BNKCD", inputParameter.BankAccCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNO", inputParameter.BankAccNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":YRMN", inputParameter.YearMonth, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":REP_OUT", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                    string StrQuery = "brs_rep.AUTO_BRS_REP";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: CommandType.StoredProcedure);

                    // As in the other three report methods, all rows are buffered before the count
                    // check.
                    BRSBankUnMatchedList = result.Read<BRSOnlineBankUnMatchedDataVM.BRSOnlineBankUnMatchedData>().ToList();
                    if (BRSBankUnMatchedList.Count == 0)
                    {

                        errorModelcs.Status_Message = "No Data Found";
                        BRSBankUnMatchedListVM.Error = errorModelcs;
                    }
                    else
                    {
                        BRSBankUnMatchedListVM.bRSOnlineBankUnMatchedDatas = BRSBankUnMatchedList;
                    }
                    return BRSBankUnMatchedListVM;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs FRZ_BRS_FINAL for one account centre, account and month on behalf of the given
        /// user, and reports only the ERRMSG output.
        /// </summary>
        public ErrorModelcs FreezeBRS(BRSOnlineFreezeBRSRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                    parameters.Add(":ACCNTRCD_V", inputParameter.acCntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // AccountNumber is bound with the Double mapping, whereas the other methods
                    // send bank account numbers as Varchar2.
                    parameters.Add(":ACNO_V", inputParameter.AccountNumber, OracleMappingType.Double, ParameterDirection.Input);
                    parameters.Add(":ACCD_V", inputParameter.AccountCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":MONYR_V", inputParameter.MonthYear, OracleMappingType.Varchar2, ParameterDirection.Input);
                    parameters.Add(":USER_V", inputParameter.user, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // The output read here is ERRMSG, not MSG, with a 500-character buffer.
                    parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                   
                    string StrQuery = "online_brs_pkg.FRZ_BRS_FINAL";
                    var result = DbConnection.QueryMultiple(StrQuery, parameters, commandType: System.Data.CommandType.StoredProcedure);

                    // ERRMSG is read after execution. A non-null value becomes Status_Message;
                    // otherwise the returned object carries no message from this method.
                    String str = parameters.Get<string>("@ERRMSG");
                    if (str != null)
                    {
                        errorModelcs.Status_Message = str;
                    }
                    return errorModelcs;
            }
            catch
            {
                // As everywhere in this class, the exception is rethrown unchanged, so a failed
                // procedure call never yields an ErrorModelcs.
                throw;
            }
        }
    }
}
