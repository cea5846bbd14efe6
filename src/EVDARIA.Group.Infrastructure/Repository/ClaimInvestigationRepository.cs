/*
 * Sends claim-investigation lookups and saves to Oracle stored procedures in the CP_CLAIM_INV
 * package and maps their results into response objects. Every method runs the same way: it fills
 * an OracleDynamicParameters set with request fields as inputs, adds ref-cursor and scalar outputs
 * plus a MSG text output, runs the procedure through Dapper's QueryMultiple on the inherited
 * DbConnection, then reads MSG to choose a path. A non-null MSG is copied into an ErrorModelcs;
 * otherwise the cursors are read in declaration order and the scalar outputs are copied. The
 * methods share no state, so they can be called in any order, and each call opens its own reader.
 * Exceptions are rethrown unchanged to the caller.
 */
using Dapper;
using Dapper.Oracle;
using System;
using EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM;
using System.Linq;
using System.Data;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Holds no fields of its own, and its connection comes from the base class as DbConnection.
    /// Each public method maps to one procedure: CHASIS_NO, CNS_DTL, TXT_CNS, CNSNO, BTN_EDIT,
    /// REC_AMT, ROOT_REASON_DTL, BTN_SAVE and UPD_CIF. A method returns either data or an error
    /// message, never both, except for the save, which places its success message in Error
    /// alongside the data.
    /// </summary>
    public class ClaimInvestigationRepository : BaseRepository<ErrorModelcs>, IClaimInvestigationRepository
    {
        /// <summary>
        /// Fetches rows for a consignment number and date from CP_CLAIM_INV.CHASIS_NO. The result
        /// is one list read from the single P_DATA cursor. When the procedure reports a message,
        /// the list stays at its default and Error carries the text.
        /// </summary>
        public ClaimInvestigationChasisNoList ClaimInvestigationChasisNoList(ClaimInvestigationChasisNoRequestVM inputParameter)
        {
            try
            {
                // Created on every call but attached to the response only on the message path, so
                // on success Error keeps whatever default the response type gives it.
                ErrorModelcs result = new ErrorModelcs();
                ClaimInvestigationChasisNoList outputResult = new ClaimInvestigationChasisNoList();

                // Parameter names carry a ':' prefix here but are later read back with '@'.
                // Dapper.Oracle strips either leading character when it stores a name, so both
                // forms refer to the same entry.
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // The consignment number and date go to the procedure as Varchar2 text with no
                // conversion here, so the date reaches Oracle in whatever format the caller
                // supplied.
                parameters.Add(":V_CNSNO", inputParameter.CnsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSDT", inputParameter.CnsDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor output has no value on the way in. Dapper returns it as the first
                // result set of the grid reader, which is why a single Read follows on the success
                // path.
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // Reserves a 500-character buffer for the procedure's status text. A null result
                // means the procedure set no message, and the code below treats that as success.
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Executes the stored procedure, so the command text is the package-qualified
                // procedure name, not SQL. Output scalars such as MSG are filled once this call
                // returns, before any result set is read.
                var multipleList = DbConnection.QueryMultiple("CP_CLAIM_INV.CHASIS_NO", parameters, commandType: CommandType.StoredProcedure);
                // Reads MSG before touching the grid because the branch below decides whether the
                // cursor is read at all.
                string msg = parameters.Get<string>("@MSG");

                // Any non-null text, whatever it says, is treated as an error here. The cursor is
                // left unread, and the caller receives only Error.Status_Message.
                if (msg != null)
                {
                    // Releases the reader on the error path because the early return skips the
                    // later Dispose in the else branch.
                    multipleList.Dispose();
                    result.Status_Message = msg;
                    outputResult.Error = result;
                    return outputResult;
                }
                else
                {
                    // ToList buffers every row into memory before the reader is disposed on the
                    // next line. Reading lazily after Dispose would fail, so this order must be
                    // kept.
                    var claimInvestigationChasisNo = multipleList.Read<ClaimInvestigationChasisNo>().ToList();
                    multipleList.Dispose();
                    outputResult.claimInvestigationChasisNo = claimInvestigationChasisNo;
                }

                return outputResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads detail data for a consignment number, branch and date from CP_CLAIM_INV.CNS_DTL.
        /// It returns two row lists from the P_DATA and R_DATA cursors plus four single text
        /// values.
        /// </summary>
        public ClaimInvestigationCnsDetailsList ClaimInvestigationCnsDetailsList(ClaimInvestigationCnsDetailsRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                ClaimInvestigationCnsDetailsList outputResult = new ClaimInvestigationCnsDetailsList();

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_CNSNO", inputParameter.CnsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The branch input sits between the number and the date. Keep the parameter list
                // in step with the procedure signature when adding or moving entries.
                parameters.Add(":V_CNSBRN", inputParameter.CnsBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSDT", inputParameter.CnsDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // A second cursor becomes the second result set. Reads must follow the same order:
                // P_DATA first, then R_DATA.
                parameters.Add(":R_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // These four scalar outputs arrive as plain strings rather than as rows. Each has
                // a 500-character buffer and may come back null.
                parameters.Add(":PP_REGIS", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_LOC", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_LOCDT", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":VEH_MOD", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var multipleList = DbConnection.QueryMultiple("CP_CLAIM_INV.CNS_DTL", parameters, commandType: CommandType.StoredProcedure);
                // All outputs are read right after execution, whether or not MSG is set. Only the
                // success branch copies the four scalars into the response, so on the error path
                // their values are dropped.
                string msg = parameters.Get<string>("@MSG");
                string REGIS = parameters.Get<string>("@PP_REGIS");
                string LOC = parameters.Get<string>("@PP_LOC");
                string LOCDT = parameters.Get<string>("@PP_LOCDT");
                string VEH_MOD = parameters.Get<string>("@VEH_MOD");

                if (msg != null)
                {
                    result.Status_Message = msg;
                    outputResult.Error = result;
                    return outputResult;
                }
                else
                {
                    // The first Read consumes P_DATA into the details list. Swapping this Read
                    // with the next one would map R_DATA rows onto the wrong type, because result
                    // sets are consumed strictly in sequence.
                    var claimInvestigationCnsDetails = multipleList.Read<ClaimInvestigationCnsDetails>().ToList();
                    outputResult.claimInvestigationCnsDetails = claimInvestigationCnsDetails;
                    // The second Read takes R_DATA. Each Read advances the grid to the next
                    // cursor, so calling Read a third time here would fail because only two
                    // cursors are declared.
                    var claimInvestigationCnsDetailsR = multipleList.Read<ClaimInvestigationCnsDetailsR>().ToList();
                    outputResult.claimInvestigationCnsDetailsRs = claimInvestigationCnsDetailsR;
                    // The scalar values are copied as received, so null outputs stay null in the
                    // response.
                    outputResult.REGIS = REGIS;
                    outputResult.LOC = LOC;
                    outputResult.LOCDT = LOCDT;
                    outputResult.VEH_MOD = VEH_MOD;
                }

                return outputResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads consignment data from CP_CLAIM_INV.TXT_CNS using the number, login branch, drop
        /// branch, division, date and branch. It returns three row lists from P_DATA, R_DATA and
        /// S_DATA, an amount string and a numeric serial number.
        /// </summary>
        public ClaimInvestigationCnsList ClaimInvestigationCnsList(ClaimInvestigationCnsRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                ClaimInvestigationCnsList outputResult = new ClaimInvestigationCnsList();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                double x = Convert.ToDouble(inputParameter?.DivisionCode);
                parameters.Add(":V_CNSNO", inputParameter.CnsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DRP", inputParameter.DrpBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Only DIVCD is bound as a number. Every other input here is sent as Varchar2
                // text.
                parameters.Add(":DIVCD", x, OracleMappingType.Double, ParameterDirection.Input);
                // The date comes from the request's CsnDate property, spelled differently from the
                // CnsDate used by the other requests.
                parameters.Add(":V_CNSDT", inputParameter.CsnDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.Branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":R_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The third cursor, S_DATA, is read last. Three cursors means exactly three Reads,
                // in P, R, S order.
                parameters.Add(":S_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":OUT_AMT", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // SRNO is a numeric output. It is read with Get<double> only on the success path,
                // after the cursors are consumed.
                parameters.Add(":SRNO", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var multipleList = DbConnection.QueryMultiple("CP_CLAIM_INV.TXT_CNS", parameters, commandType: CommandType.StoredProcedure);
                string msg = parameters.Get<string>("@MSG");
                // The amount is read as a string before the branch and assigned only when MSG is
                // null.
                string Amt = parameters.Get<string>("@OUT_AMT");
                // On the error path none of the three cursors is read, and Amount and SrNo keep
                // their defaults.
                if (msg != null)
                {
                    result.Status_Message = msg;
                    outputResult.Error = result;
                    return outputResult;
                }
                else
                {
                    // Reads P_DATA. The three Read calls must stay in declaration order so that
                    // each cursor maps to its own row type.
                    var claimInvestigationCnsP = multipleList.Read<ClaimInvestigationCnsP>().ToList();
                    outputResult.claimInvestigationCnsPs = claimInvestigationCnsP;
                    var claimInvestigationCnsR = multipleList.Read<ClaimInvestigationCnsR>().ToList();
                    outputResult.claimInvestigationCnsRs = claimInvestigationCnsR;
                    // S_DATA is the last result set, so after this Read the grid has nothing left
                    // to return.
                    var claimInvestigationCnsS = multipleList.Read<ClaimInvestigationCnsS>().ToList();
                    outputResult.claimInvestigationCnsS = claimInvestigationCnsS;
                    outputResult.Amount = Amt;
                    // The serial number is read after the grid has been consumed. Output
                    // parameters were already filled when the procedure ran, so this position is
                    // not what makes the value available.
                    var Sr = parameters.Get<double>("@SRNO");
                    outputResult.SrNo = Sr;
                }
                return outputResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up consignment data from a bill number, bill date and bill branch through
        /// CP_CLAIM_INV.CNSNO. It returns one row list from P_DATA and a customer-type string.
        /// </summary>
        public ClaimInvestigationCNSNoList ClaimInvestigationCNSNoList(ClaimInvestigationCnsNORequestVM inputParameter)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                ClaimInvestigationCNSNoList outputResult = new ClaimInvestigationCNSNoList();

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // These request properties keep the procedure's own parameter names (V_BILNO and
                // so on) as their C# names.
                parameters.Add(":V_BILNO", inputParameter.V_BILNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILDT", inputParameter.V_BILDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILBRN", inputParameter.V_BILBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // CUST_TYP is a scalar output and sits beside P_DATA. It does not change the
                // number of result sets, which stays at one.
                parameters.Add(":CUST_TYP", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var multipleList = DbConnection.QueryMultiple("CP_CLAIM_INV.CNSNO", parameters, commandType: CommandType.StoredProcedure);
                string msg = parameters.Get<string>("@MSG");
                // The customer type is read before the branch but reaches the response only when
                // MSG is null.
                string valtype = parameters.Get<string>("@CUST_TYP");
                if (msg != null)
                {
                    result.Status_Message = msg;
                    outputResult.Error = result;
                    return outputResult;
                }
                else
                {
                    // Reads the single cursor. One Read is enough because P_DATA is the only
                    // ref-cursor output declared.
                    var claimInvestigationCNSNo = multipleList.Read<ClaimInvestigationCNSNo>().ToList();
                    outputResult.claimInvestigationCNSNo = claimInvestigationCNSNo;
                    outputResult.CUST_TYP = valtype;
                }
                return outputResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends edited claim-investigation fields to CP_CLAIM_INV.BTN_EDIT. It returns only an
        /// ErrorModelcs, whose Status_Message holds the procedure's message or keeps its default
        /// when the procedure returns none.
        /// </summary>
        public ErrorModelcs ClaimInvestigationEditData(ClaimInvestigationEditDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // Every one of the roughly fifty inputs is bound as Varchar2, so amount fields
                // such as Amtloss and Recamt go as text. The save method instead binds its loss
                // value as Double.
                parameters.Add(":V_LHCTCSNO", inputParameter.Lhctcsno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLNNO", inputParameter.Clnno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSNO", inputParameter.Cnsno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSDT", inputParameter.Cnsdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RISK", inputParameter.Risk, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_GOODS", inputParameter.Goods, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_COPY", inputParameter.Copy, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DDLY", inputParameter.Ddly, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FN", inputParameter.Fn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INV", inputParameter.Inv, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLAIM", inputParameter.Claim, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INS", inputParameter.Ins, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FACTS", inputParameter.Facts, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_AMTLOSS", inputParameter.Amtloss, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FIR", inputParameter.Fir, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SURVEY", inputParameter.Survey, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REASON", inputParameter.Reason, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RECAMT", inputParameter.Recamt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_OTH_INFO", inputParameter.Oth_info, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PARTY", inputParameter.Party, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ADDR1", inputParameter.Addr1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CITY", inputParameter.City, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ADDR3", inputParameter.Addr3, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REGN", inputParameter.Regn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNTR", inputParameter.Cntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCL1", inputParameter.Locl1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCL2", inputParameter.Locl2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ROOT", inputParameter.Root, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCA1", inputParameter.Loca1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCA2", inputParameter.Loca2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PHOTO", inputParameter.Photo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_OS", inputParameter.Os, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CUST", inputParameter.Cust, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILL", inputParameter.Bill, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_VISIT", inputParameter.Visit, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_measure", inputParameter.measure, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RCVRY", inputParameter.Rcvry, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SALVAGE", inputParameter.Salvage, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INT_EXT", inputParameter.Int_ext, OracleMappingType.Varchar2, ParameterDirection.Input);
                // LGNUSR has no V_ prefix, unlike its neighbours. It must still match the
                // procedure's parameter name exactly.
                parameters.Add(":LGNUSR", inputParameter.Lgnusr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SRNO", inputParameter.Srno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INS_CUST", inputParameter.Ins_cust, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BUSS", inputParameter.Buss, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INCDT", inputParameter.Incdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRGHT", inputParameter.Frght, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ARVL_DT", inputParameter.Arvl_dt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DLYDT", inputParameter.Dlydt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRT_RCVD", inputParameter.Frt_rcvd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCAL", inputParameter.Local, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RCVD_DT", inputParameter.Rcvd_dt, OracleMappingType.Varchar2, ParameterDirection.Input);
                // MSG is the only output and no ref cursors are declared, so the procedure
                // produces no result sets to read.
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // The grid reader is disposed at once because there is nothing to read. Output
                // parameters are already filled at this point, so reading MSG after Dispose still
                // works.
                var multipleList = DbConnection.QueryMultiple("CP_CLAIM_INV.BTN_EDIT", parameters, commandType: CommandType.StoredProcedure);
                multipleList.Dispose();
                string msg = parameters.Get<string>("@MSG");

                // Both branches return the same object. The only difference is whether
                // Status_Message was filled, so callers must inspect that text to tell success
                // from failure.
                if (msg != null)
                {
                    result.Status_Message = msg;
                    return result;
                }
                else
                {
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches rows for a consignment number, branch code, date and division from
        /// CP_CLAIM_INV.REC_AMT into a single list read from P_DATA.
        /// </summary>
        public ClaimInvestigationRecamtList ClaimInvestigationRecamtList(ClaimInvestigationRecamtRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                ClaimInvestigationRecamtList outputResult = new ClaimInvestigationRecamtList();

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // Same conversion as in ClaimInvestigationCnsList: a null division code becomes 0,
                // and text such as "7" becomes 7.0 before it is bound as DIVCD.
                double x = Convert.ToDouble(inputParameter?.DivisionCode);
                parameters.Add(":V_CNSNO", inputParameter.CnsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSDT", inputParameter.CnsDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", x, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var multipleList = DbConnection.QueryMultiple("CP_CLAIM_INV.REC_AMT", parameters, commandType: CommandType.StoredProcedure);
                // MSG decides the path. Non-null text returns Error with the list left at its
                // default, and null reads the one cursor.
                string msg = parameters.Get<string>("@MSG");

                if (msg != null)
                {
                    result.Status_Message = msg;
                    outputResult.Error = result;
                    return outputResult;
                }
                else
                {
                    // The rows are buffered with ToList. This is the only result set because
                    // P_DATA is the sole cursor declared.
                    var claimInvestigationRecamts = multipleList.Read<ClaimInvestigationRecamt>().ToList();
                    outputResult.claimInvestigationRecamts = claimInvestigationRecamts;
                }

                return outputResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches rows from CP_CLAIM_INV.ROOT_REASON_DTL using a FLAG value and a ROOT_CAUSE
        /// value. Both are passed through as text and their meaning is left to the procedure.
        /// </summary>
        public ClaimInvestigationRootCauseList ClaimInvestigationRootCauseList(ClaimInvestigationRootCauseRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                ClaimInvestigationRootCauseList outputResult = new ClaimInvestigationRootCauseList();

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // The request property names match the procedure parameter names one to one, FLAG
                // and ROOT_CAUSE.
                parameters.Add(":FLAG", inputParameter.FLAG, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ROOT_CAUSE", inputParameter.ROOT_CAUSE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var multipleList = DbConnection.QueryMultiple("CP_CLAIM_INV.ROOT_REASON_DTL", parameters, commandType: CommandType.StoredProcedure);
                string msg = parameters.Get<string>("@MSG");

                if (msg != null)
                {
                    result.Status_Message = msg;
                    outputResult.Error = result;
                    return outputResult;
                }
                else
                {
                    // Reads the single P_DATA cursor into the root-cause list when no message was
                    // returned.
                    var claimInvestigationRootCause = multipleList.Read<ClaimInvestigationRootCause>().ToList();
                    outputResult.claimInvestigationRootCause = claimInvestigationRootCause;
                }

                return outputResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a claim-investigation record through CP_CLAIM_INV.BTN_SAVE and returns descriptive
        /// outputs such as party names, package counts, weights, goods value, branches and mail
        /// addresses. Unlike the read methods, success is signalled by the procedure's message
        /// text, not by a null MSG.
        /// </summary>
        public ClaimInvestigationSaveResponseVM claimInvestigationSave(ClaimInvestigationSaveRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                ClaimInvestigationSaveResponseVM outputResult = new ClaimInvestigationSaveResponseVM();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // Converts the division code the same way as the other division-aware methods.
                // Null gives 0, "3" gives 3.0, and unparseable text throws a FormatException that
                // is rethrown.
                double x = Convert.ToDouble(inputParameter?.DivisionCode);
                parameters.Add(":V_LHCTCSNO", inputParameter.Lhctcsno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLNNO", inputParameter.Clnno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSNO", inputParameter.Cnsno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSDT", inputParameter.Cnsdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BKGBRN", inputParameter.Bkgbrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DLY", inputParameter.Dly, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ISSUE", inputParameter.Issue, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RISK", inputParameter.Risk, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_GOODS", inputParameter.Goods, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_COPY", inputParameter.Copy, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INSURED", inputParameter.Insured, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DDLY", inputParameter.Ddly, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FN", inputParameter.Fn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INV", inputParameter.Inv, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLAIM", inputParameter.Claim, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FACTS", inputParameter.Facts, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Loss is bound with the Double mapping, unlike the edit and update methods, which
                // send their loss field as Varchar2 text.
                parameters.Add(":V_LOSS", inputParameter.Loss, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_FIR", inputParameter.Fir, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SURVEY", inputParameter.Survey, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_MRNO", inputParameter.Mrno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_MRDT", inputParameter.Mrdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REVD", inputParameter.Revd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REASON", inputParameter.Reason, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RECAMT", inputParameter.Recamt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_OTH_INFO", inputParameter.Oth_info, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RECV_DT", inputParameter.Recv_dt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PARTY", inputParameter.Party, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ADDR1", inputParameter.Addr1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CITY", inputParameter.City, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ADDR3", inputParameter.Addr3, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PARTYCD", inputParameter.Partycd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REGN", inputParameter.Regn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNTR", inputParameter.Cntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCL1", inputParameter.Locl1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCL2", inputParameter.Locl2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ROOT", inputParameter.Root, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCA1", inputParameter.Loca1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCA2", inputParameter.Loca2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PHOTO", inputParameter.Photo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_OS", inputParameter.Os, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CUST", inputParameter.Cust, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILL", inputParameter.Bill, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_VISIT", inputParameter.Visit, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_measure", inputParameter.measure, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RCVRY", inputParameter.Rcvry, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SALVAGE", inputParameter.Salvage, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INTEXT", inputParameter.Intext, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNUSR", inputParameter.Lgnusr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SRNO", inputParameter.Srno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INS_CUST", inputParameter.Ins_cust, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BUSS", inputParameter.Buss, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INCDT", inputParameter.Incdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRGHT", inputParameter.Frght, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ARVL_DT", inputParameter.Arvl_dt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DLYDT", inputParameter.Dlydt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRT_RCVD", inputParameter.Frt_rcvd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_TYP", inputParameter.Typ, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACTPKGDLY", inputParameter.ActPkgDly, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACTWTDLY", inputParameter.ActWtDly, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The policy number comes from the request's policy_no property and the chassis
                // value from CHASIS. Both are sent as text.
                parameters.Add(":V_POLICY", inputParameter.policy_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CHASIS", inputParameter.CHASIS, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", x, OracleMappingType.Double, ParameterDirection.Input);
                // This block declares only scalar outputs and no ref cursors, so the grid reader
                // has no result sets and is never read.
                parameters.Add(":PP_CNSGR", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_CNEE", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // These four outputs are numeric and are read with Get<double> only inside the
                // success branch. The size argument reserves a buffer but has no effect on the
                // numeric value.
                parameters.Add(":PP_TOTPKGS", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":PP_CHGWT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":PP_GRSWT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":PP_GVALUE", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":PP_GRP_DESC", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_GDS_DESC", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_GOODS", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_ISSUEBR", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_CNSBR", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // The CC and To mail outputs use a P_ prefix instead of PP_. They are looked up by
                // those exact names below.
                parameters.Add(":P_CCMAIL", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":P_TOMAIL", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_DLYBRN", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_CUST", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":PP_FRGHT", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var multipleList = DbConnection.QueryMultiple("CP_CLAIM_INV.BTN_SAVE", parameters, commandType: CommandType.StoredProcedure);
                // All string outputs are read up front, before the message is checked. Only the
                // success branch copies them into the response.
                string msg = parameters.Get<string>("@MSG");
                string Cnsgr = parameters.Get<string>("@PP_CNSGR");
                string Cnee = parameters.Get<string>("@PP_CNEE");
                string Grp_desc = parameters.Get<string>("@PP_GRP_DESC");
                string Gds_desc = parameters.Get<string>("@PP_GDS_DESC");
                string Goods = parameters.Get<string>("@PP_GOODS");
                string Issuebr = parameters.Get<string>("@PP_ISSUEBR");
                string Cnsbr = parameters.Get<string>("@PP_CNSBR");
                string Ccmail = parameters.Get<string>("@P_CCMAIL");
                string Tomail = parameters.Get<string>("@P_TOMAIL");
                string DlyBrn = parameters.Get<string>("@PP_DLYBRN");
                string Custname = parameters.Get<string>("@PP_CUST");
                string Frgt = parameters.Get<string>("@PP_FRGHT");

                // A null MSG skips both inner branches and returns the response with every field
                // at its default and Error unset.
                if (msg != null)
                {
                    // The success check is a case-sensitive substring match. "Record saved
                    // successfully!" anywhere in the message takes this branch, while "record
                    // saved successfully!" or any other wording falls to the error branch.
                    if (msg.Contains("Record saved successfully!"))
                    {
                        // Consignor and consignee are normalised so that null becomes an empty
                        // string. The other string outputs below are copied as received and may be
                        // null.
                        if (Cnsgr == null)
                        {
                            outputResult.Cnsgr = "";
                        }
                        else
                        {
                            outputResult.Cnsgr = Cnsgr.ToString();
                        }
                        if (Cnee == null)
                        {
                            outputResult.Cnee = "";
                        }
                        else
                        {
                            outputResult.Cnee = Cnee.ToString();
                        }
                        // The numeric outputs are read only on success. On the error path the
                        // numeric fields of the response keep their default values.
                        double Totpkgs = parameters.Get<double>("@PP_TOTPKGS");
                        double Chgwt = parameters.Get<double>("@PP_CHGWT");
                        double Grswt = parameters.Get<double>("@PP_GRSWT");
                        double Gvalue = parameters.Get<double>("@PP_GVALUE");
                        outputResult.Totpkgs = Totpkgs;
                        outputResult.Chgwt = Chgwt;
                        outputResult.Grswt = Grswt;
                        outputResult.Gvalue = Gvalue;
                        outputResult.Grp_desc = Grp_desc;
                        outputResult.Gds_desc = Gds_desc;
                        outputResult.Goods = Goods;
                        outputResult.Issuebr = Issuebr;
                        outputResult.Cnsbr = Cnsbr;
                        outputResult.Ccmail = Ccmail;
                        outputResult.Tomail = Tomail;
                        outputResult.DlyBrn = DlyBrn;
                        outputResult.Cust_Name = Custname;
                        // The success message is also stored in Error. A non-null Error therefore
                        // does not mean failure here, and callers must check the message text.
                        result.Status_Message = msg;
                        outputResult.Error = result;
                        return outputResult;
                    }
                    else
                    {
                        // Any other message is treated as a failure. Only Error is filled, and all
                        // data fields keep their defaults.
                        result.Status_Message = msg;
                        outputResult.Error = result;
                        return outputResult;
                    }
                }
                else
                {
                    return outputResult;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends the same request type as ClaimInvestigationEditData to CP_CLAIM_INV.UPD_CIF,
        /// adding the delivered package, delivered weight and policy inputs. Like the edit method,
        /// it returns only the procedure's message.
        /// </summary>
        public ErrorModelcs ClaimInvestigationUpdateCifData(ClaimInvestigationEditDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs result = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":V_LHCTCSNO", inputParameter.Lhctcsno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLNNO", inputParameter.Clnno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSNO", inputParameter.Cnsno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNSDT", inputParameter.Cnsdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RISK", inputParameter.Risk, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_GOODS", inputParameter.Goods, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_COPY", inputParameter.Copy, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DDLY", inputParameter.Ddly, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FN", inputParameter.Fn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INV", inputParameter.Inv, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLAIM", inputParameter.Claim, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INS", inputParameter.Ins, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FACTS", inputParameter.Facts, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_AMTLOSS", inputParameter.Amtloss, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FIR", inputParameter.Fir, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SURVEY", inputParameter.Survey, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REASON", inputParameter.Reason, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RECAMT", inputParameter.Recamt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_OTH_INFO", inputParameter.Oth_info, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PARTY", inputParameter.Party, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ADDR1", inputParameter.Addr1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CITY", inputParameter.City, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ADDR3", inputParameter.Addr3, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REGN", inputParameter.Regn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNTR", inputParameter.Cntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCL1", inputParameter.Locl1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCL2", inputParameter.Locl2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ROOT", inputParameter.Root, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCA1", inputParameter.Loca1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCA2", inputParameter.Loca2, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PHOTO", inputParameter.Photo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_OS", inputParameter.Os, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CUST", inputParameter.Cust, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILL", inputParameter.Bill, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_VISIT", inputParameter.Visit, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_measure", inputParameter.measure, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RCVRY", inputParameter.Rcvry, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SALVAGE", inputParameter.Salvage, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INT_EXT", inputParameter.Int_ext, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNUSR", inputParameter.Lgnusr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SRNO", inputParameter.Srno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INS_CUST", inputParameter.Ins_cust, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BUSS", inputParameter.Buss, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INCDT", inputParameter.Incdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRGHT", inputParameter.Frght, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ARVL_DT", inputParameter.Arvl_dt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DLYDT", inputParameter.Dlydt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRT_RCVD", inputParameter.Frt_rcvd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LOCAL", inputParameter.Local, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RCVD_DT", inputParameter.Rcvd_dt, OracleMappingType.Varchar2, ParameterDirection.Input);
                // These three inputs are the only ones this method sends that the edit method does
                // not. The rest of the list follows the same order as in the edit method.
                parameters.Add(":V_ACTPKGDLY", inputParameter.ActPkgDly, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACTWTDLY", inputParameter.ActWtDly, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_POLICY", inputParameter.policy_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // The using declaration disposes the reader when the method exits, on either
                // return path or when an exception is thrown. No cursors are declared, so nothing
                // is read from it.
                using var multipleList = DbConnection.QueryMultiple("CP_CLAIM_INV.UPD_CIF", parameters, commandType: CommandType.StoredProcedure);
                string msg = parameters.Get<string>("@MSG");

                // Both branches return the same object, which differs only in whether
                // Status_Message was set from MSG.
                if (msg != null)
                {
                    result.Status_Message = msg;
                    return result;
                }
                else
                {
                    return result;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
