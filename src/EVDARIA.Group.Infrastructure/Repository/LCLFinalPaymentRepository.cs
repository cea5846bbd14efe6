/*
 * Runs stored procedures of the Oracle package CP_LCL_PAYMENT through Dapper and turns their
 * results into view models, DataTables or a status object. Each method builds an
 * OracleDynamicParameters set from the request: inputs, any cursor or scalar outputs, and a MSG
 * output of size 500. It then executes the procedure and treats a non-null MSG as the procedure's
 * error; otherwise it reads the data. The only shared state is the inherited DbConnection, and the
 * methods need no particular call order. Two methods go beyond mapping rows: the supplier invoice
 * check builds a pipe-separated verdict, and the grid loader makes one extra procedure call per
 * row.
 */
using Dapper.Oracle;
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Collections.Generic;
using System.Data;
using Oracle.ManagedDataAccess.Client;
using Dapper;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// DbConnection comes from BaseRepository&lt;ErrorModelcs&gt;. Every method here uses it
    /// directly and never opens, closes or disposes it, so its lifetime is managed outside these
    /// methods. ErrorModelcs serves two roles: it is the error holder inside the list view models,
    /// and it is the whole return value of the save and TDS methods.
    /// </summary>
    public class LCLFinalPaymentRepository : BaseRepository<ErrorModelcs>, ILCLFinalPaymentRepository
    {
        #region LCLFinalPaymentAccountCodeList
        /// <summary>
        /// Returns the rows CP_LCL_PAYMENT.ACC_CODE selects for an AcntrCode and BankCode pair. The
        /// result carries either Error, when the procedure set MSG, or the row list, not both. On
        /// the error path the list property is left unassigned.
        /// </summary>
        public EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentAccountCodeVM.LCLFinalPaymentAccountCodeList LCLFinalPaymentAccountCodeList(LCLFinalPaymentAccountCodeRequestVM inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentAccountCodeVM.LCLFinalPaymentAccountCodeList lCLFinalPaymentAccountCodeList = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentAccountCodeVM.LCLFinalPaymentAccountCodeList();
                List<Core.DataAccess.ResponseViewModel.LCLFinalPaymentAccountCodeVM.LCLFinalPaymentAccountCode> acc_code_file_list = null;

                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                // Both filters are sent unchanged as Varchar2 inputs; no trimming or validation
                // happens here.
                parameters.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BNKCD", inputParameter.BankCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // P_DATA is the ref cursor the procedure opens; QueryMultiple exposes it as the
                // result grid that Read consumes below.
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // An output Varchar2 needs a buffer length, hence the size of 500 on MSG.
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var strSql = "CP_LCL_PAYMENT.ACC_CODE";

                // QueryMultiple returns a grid reader over the cursor without materialising rows,
                // so the MSG check below decides whether the rows are read at all.
                var reader = DbConnection.QueryMultiple(strSql, parameters, null, null, CommandType.StoredProcedure);
                // The parameter was added as ':MSG' and is read as '@MSG'. The parameter
                // collection stores names without the leading prefix character, so both spellings
                // reach the same entry.
                var errr_message = parameters.Get<string>("@MSG");
                // Any non-null MSG text counts as failure and suppresses the rows; a null MSG is
                // the only success signal.
                if (errr_message != null)
                {

                    errorModelcs.Status_Message = errr_message;
                    lCLFinalPaymentAccountCodeList.Error = errorModelcs;
                }
                else
                {
                    // Rows map onto LCLFinalPaymentAccountCode by column name. ToList buffers
                    // them, so an empty cursor gives an empty list rather than null.
                    acc_code_file_list = reader.Read<LCLFinalPaymentAccountCodeVM.LCLFinalPaymentAccountCode>().ToList();
                    lCLFinalPaymentAccountCodeList.lCLFinalPaymentAccountCodes = acc_code_file_list;
                }
                return lCLFinalPaymentAccountCodeList;
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack intact. Oracle,
                // mapping and parse errors therefore reach the caller unchanged; the same holds
                // for every method below.
                throw;
            }
        }
        #endregion

        #region LCLFinalPaymentBindDataList
        /// <summary>
        /// Loads the rows CP_LCL_PAYMENT.BIND_DATA returns for one record, identified by branch,
        /// number and date, with the same MSG-or-rows contract as the account-code lookup. It takes
        /// LCLFinalPaymentCheckBoxRequestVM, the same request type LCLFinalPaymentCheckBoxList
        /// uses, and sends the same three inputs. Only the procedure and the row type differ.
        /// </summary>
        public EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentBindDataVM.LCLFinalPaymentBindDataList LCLFinalPaymentBindDataList(LCLFinalPaymentCheckBoxRequestVM inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentBindDataVM.LCLFinalPaymentBindDataList lCLFinalPaymentBindDataList = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentBindDataVM.LCLFinalPaymentBindDataList();
                List<Core.DataAccess.ResponseViewModel.LCLFinalPaymentBindDataVM.LCLFinalPaymentBindData> acc_code_file_list = null;

                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_LCLBRN", inputParameter.LclBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LCLNO", inputParameter.LclNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // LclDate travels as Varchar2, so its text must be in a form the procedure can
                // convert; no date parsing happens here.
                parameters.Add(":V_LCLDT", inputParameter.LclDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var strSql = "CP_LCL_PAYMENT.BIND_DATA";

                var reader = DbConnection.QueryMultiple(strSql, parameters, null, null, CommandType.StoredProcedure);
                var errr_message = parameters.Get<string>("@MSG");
                if (errr_message != null)
                {

                    errorModelcs.Status_Message = errr_message;
                    lCLFinalPaymentBindDataList.Error = errorModelcs;
                }
                else
                {
                    acc_code_file_list = reader.Read<LCLFinalPaymentBindDataVM.LCLFinalPaymentBindData>().ToList();
                    lCLFinalPaymentBindDataList.lCLFinalPaymentBindDatas = acc_code_file_list;
                }
                return lCLFinalPaymentBindDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region LCLFinalPaymentCheckBoxList
        /// <summary>
        /// Same flow as LCLFinalPaymentBindDataList but calls procedure CHECK_BOX. The rows map
        /// onto LCLFinalPaymentCheckBox and land in lCLFinalPaymentCheckBoxes; on a MSG only Error
        /// is set.
        /// </summary>
        public EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentCheckBoxVM.LCLFinalPaymentCheckBoxList LCLFinalPaymentCheckBoxList(LCLFinalPaymentCheckBoxRequestVM inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentCheckBoxVM.LCLFinalPaymentCheckBoxList lCLFinalPaymentCheckBoxList = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentCheckBoxVM.LCLFinalPaymentCheckBoxList();
                List<Core.DataAccess.ResponseViewModel.LCLFinalPaymentCheckBoxVM.LCLFinalPaymentCheckBox> acc_code_file_list = null;

                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_LCLBRN", inputParameter.LclBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LCLNO", inputParameter.LclNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LCLDT", inputParameter.LclDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var strSql = "CP_LCL_PAYMENT.CHECK_BOX";

                var reader = DbConnection.QueryMultiple(strSql, parameters, null, null, CommandType.StoredProcedure);
                var errr_message = parameters.Get<string>("@MSG");
                if (errr_message != null)
                {

                    errorModelcs.Status_Message = errr_message;
                    lCLFinalPaymentCheckBoxList.Error = errorModelcs;
                }
                else
                {
                    acc_code_file_list = reader.Read<LCLFinalPaymentCheckBoxVM.LCLFinalPaymentCheckBox>().ToList();
                    lCLFinalPaymentCheckBoxList.lCLFinalPaymentCheckBoxes = acc_code_file_list;
                }
                return lCLFinalPaymentCheckBoxList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region LCLFinalPaymentgetSupplierInvoiceDetailList
        /// <summary>
        /// Checks a supplier invoice against the record CP_LCL_PAYMENT.SUPP_DTL returns and against
        /// two count outputs. When MSG is null it stores the record, which may be null. It also
        /// fills strResult with six pipe-separated fields: the verdict SUCCESS or STOP, the GSTIN
        /// check, the invoice number/date check, the tax amount check, the concatenated messages,
        /// and the supplier's rounded tax total. When MSG is set, only Error is filled and
        /// strResult stays unset.
        /// </summary>
        public EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentgetSupplierInvoiceDetailVM.LCLFinalPaymentgetSupplierInvoiceDetailList LCLFinalPaymentgetSupplierInvoiceDetailList(LCLFinalPaymentgetSupplierInvoiceDetailRequestVM inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentgetSupplierInvoiceDetailVM.LCLFinalPaymentgetSupplierInvoiceDetailList lCLFinalPaymentgetSupplierInvoiceDetailList = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentgetSupplierInvoiceDetailVM.LCLFinalPaymentgetSupplierInvoiceDetailList();
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentgetSupplierInvoiceDetailVM.LCLFinalPaymentgetSupplierInvoiceDetail acc_code_file_list = null;

                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_BRNGSTIN", inputParameter.BranchGSTIN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SUPGSTIN", inputParameter.SupplierGSTIN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INVNO", inputParameter.InvoiceNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INVDT", inputParameter.InvoiceDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // FLAG_IRNCNT and FLAG_MSMECNT are Int32 outputs, and the code below compares both
                // counts only against zero.
                parameters.Add(":FLAG_IRNCNT", null, OracleMappingType.Int32, ParameterDirection.Output, 500);
                parameters.Add(":FLAG_MSMECNT", null, OracleMappingType.Int32, ParameterDirection.Output, 500);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var strSql = "CP_LCL_PAYMENT.SUPP_DTL";
                // QueryFirstOrDefault maps the first cursor row onto the detail model and returns
                // null when the cursor is empty. That null is the "no supplier record" case the
                // checks below branch on.
                acc_code_file_list = DbConnection.QueryFirstOrDefault<LCLFinalPaymentgetSupplierInvoiceDetailVM.LCLFinalPaymentgetSupplierInvoiceDetail>(strSql, parameters, commandType: CommandType.StoredProcedure);
                // All three outputs are read before MSG is tested, so the counts are fetched on
                // the error path as well.
                string err_message = parameters.Get<string>("@MSG");
                int irnCnt = parameters.Get<int>("@FLAG_IRNCNT");
                int msmeCnt = parameters.Get<int>("@FLAG_MSMECNT");
                if (err_message != null)
                {

                    errorModelcs.Status_Message = err_message;
                    lCLFinalPaymentgetSupplierInvoiceDetailList.Error = errorModelcs;
                }
                else
                {
                    // The record, null when nothing matched, is exposed as is, and the verdict
                    // computed below is returned next to it.
                    lCLFinalPaymentgetSupplierInvoiceDetailList.lCLFinalPaymentgetSupplierInvoiceDetail = acc_code_file_list;

                    string strResult = "";
                    string strGSTINValid = "";
                    string strGSTINNoResult = "";
                    string strGSTINAmountResult = "";
                    string stralertResult = "";

                    // okGSTINNoResult becomes true when something fails to line up: either no
                    // supplier record was found, or the tax amounts differ beyond the tolerance.
                    // Two of the STOP rules below fire only together with it.
                    bool okGSTINResultFlag = false;
                    bool okGSTINNoResult = false;
                    bool okIRNCNT = false;
                    bool okMSMECNT = false;
                    bool nokMatchStatusFlag = false;
                    bool nokGSTCIStatusFlag = false;

                    // These stay 0 when no record is found, so the amount check below then
                    // compares the caller's total with 0.
                    double dblSuppCGSTAmount = 0;
                    double dblSuppSGSTAmount = 0;
                    double dblSuppIGSTAmount = 0;

                    // The status flags are derived only when a record exists; without one,
                    // nokMatchStatusFlag and nokGSTCIStatusFlag stay false.
                    if (lCLFinalPaymentgetSupplierInvoiceDetailList.lCLFinalPaymentgetSupplierInvoiceDetail != null)
                    {
                        okGSTINResultFlag = true;

                        // Each amount goes through ToString and double.Parse, both under the
                        // current culture, to obtain a double for the arithmetic below.
                        dblSuppCGSTAmount = double.Parse(lCLFinalPaymentgetSupplierInvoiceDetailList.lCLFinalPaymentgetSupplierInvoiceDetail.CGST_AMOUNT.ToString());
                        dblSuppSGSTAmount = double.Parse(lCLFinalPaymentgetSupplierInvoiceDetailList.lCLFinalPaymentgetSupplierInvoiceDetail.SGST_AMOUNT.ToString());
                        dblSuppIGSTAmount = double.Parse(lCLFinalPaymentgetSupplierInvoiceDetailList.lCLFinalPaymentgetSupplierInvoiceDetail.IGST_AMOUNT.ToString());
                        // The comparison is exact and case-sensitive. Only the text MATCHED sets
                        // this flag, and that flag alone later forces STOP.
                        if (lCLFinalPaymentgetSupplierInvoiceDetailList.lCLFinalPaymentgetSupplierInvoiceDetail.MATCH_STATUS.ToString() == "MATCHED")
                        {
                            nokMatchStatusFlag = true;
                        }
                        else
                        {
                            nokMatchStatusFlag = false;
                        }
                        // Only the exact text FILED sets this flag, and it leads to STOP only when
                        // okGSTINNoResult is also true.
                        if (lCLFinalPaymentgetSupplierInvoiceDetailList.lCLFinalPaymentgetSupplierInvoiceDetail.GST_STATUS.ToString() == "FILED")
                        {
                            nokGSTCIStatusFlag = true;
                        }
                        else
                        {
                            nokGSTCIStatusFlag = false;
                        }
                    }
                    else
                    {
                        okGSTINResultFlag = false;
                    }
                    // A positive irnCnt enables one STOP rule and adds the blue alert text below.
                    if (irnCnt > 0)
                    {
                        okIRNCNT = true;
                    }
                    if (msmeCnt > 0)
                    {
                        okMSMECNT = true;
                    }
                    // A blank TotalGSTAmount counts as 0, which skips the amount check and leaves
                    // that result field empty. Non-blank text must parse as a double under the
                    // current culture, or double.Parse throws out of the method.
                    double dbltotalgstamt = inputParameter.TotalGSTAmount.ToString().Trim() != ""
                   ? double.Parse(inputParameter.TotalGSTAmount.ToString().Trim()) : 0;
                    // The GSTIN field reflects only whether a supplier record was found. Each
                    // result string is a label, a marker and a colour word joined by hyphens,
                    // matching the trailing -red or -blue on the message texts.
                    if (okGSTINResultFlag)
                    {
                        strGSTINValid = "Verified-&#10004-blue";
                        // The invoice number/date field is filled only when InvoiceDate is
                        // non-blank. With a blank date that pipe segment stays empty, while the
                        // GSTIN field is still set.
                        if (inputParameter.InvoiceDate.ToString().Trim() != "")
                        {
                            strGSTINNoResult = "Verified-&#10004-blue";
                        }
                    }
                    else
                    {
                        strGSTINValid = "UnVerified-&#1138-red";
                        if (inputParameter.InvoiceDate.ToString().Trim() != "")
                        {
                            strGSTINNoResult = "UnVerified-&#1138-red";
                        }
                        // A missing supplier record counts as a mismatch whether or not
                        // InvoiceDate was given. It triggers the warning and can feed the IRN STOP
                        // rule.
                        okGSTINNoResult = true;
                    }

                    // Only a positive caller total triggers the comparison. A zero or negative
                    // total leaves strGSTINAmountResult empty and okGSTINNoResult unchanged.
                    if (dbltotalgstamt > 0)
                    {

                        // Example: a caller total of 1000.40 against supplier amounts 500.00 +
                        // 499.90 + 0 = 999.90 gives |1000.40 − 999.90| = 0.50, so Verified. A
                        // caller total of 1001.00 gives 1.10 and falls to UnVerified. With no
                        // supplier record the right side is 0, so any caller total above 1 fails.
                        if (Math.Abs(Math.Round(dbltotalgstamt, 2) - Math.Round((dblSuppCGSTAmount + dblSuppSGSTAmount + dblSuppIGSTAmount), 2)) <= 1) // Difference of up to 1 Rs. is accepted
                        {
                            strGSTINAmountResult = "Verified-&#10004-blue";
                        }
                        else
                        {
                            strGSTINAmountResult = "UnVerified-&#1138-red";
                            okGSTINNoResult = true;
                        }
                    }
                    // The warning is assigned, not appended, so it comes first in the message
                    // field. Later messages are concatenated straight after it with no separator,
                    // each ending in its own colour word.
                    if (okGSTINNoResult)
                    {
                        strResult = "Please Note if wrong Invoice No. or Date then you will be responsible and any issue will cause action on you !-red";
                    }

                    // lResult starts as SUCCESS, and any one of the three rules below switches it
                    // to STOP; nothing switches it back.
                    string lResult = "SUCCESS";

                    // A MATCHED status stops the payment on its own, regardless of the other
                    // checks.
                    if (nokMatchStatusFlag)
                    {
                        lResult = "STOP";
                        strResult += "Validation: Supplier Invoice GSTR 2A & ITC Reco. Status Found As MATCHED ! Please Check With HO Account...-red";
                    }

                    // The FILED flag exists only when a supplier record was found, so this rule
                    // fires only for a found record whose tax total differs from the caller's by
                    // more than the tolerance.
                    if (nokGSTCIStatusFlag && okGSTINNoResult)
                    {
                        lResult = "STOP";
                        strResult += "Validation: Supplier Invoice GSTR 2A Status Found As FILED and in this case Invoice No. ,  Date and GST should be match !-red";
                    }


                    // Fires when the IRN count is positive and either no supplier record was found
                    // or the amounts disagreed.
                    if (okIRNCNT && okGSTINNoResult)
                    {
                        lResult = "STOP";
                        strResult += "Validation: Supplier enabled for e-Invoice and in this case Invoice No. , Date and GST should be match !-red";
                    }

                    // This alert is added whenever irnCnt is positive, including when the STOP
                    // text above was also added, so both messages can appear together.
                    if (okIRNCNT)
                    {
                        strResult += "Alert: Supplier enabled for e-Invoice and in this case, Please upload & provide IRN enabled Invoice !-blue";
                    }

                    // Example for a found record with matching amounts, a non-blank date, a
                    // positive caller total and no flags:
                    // 'SUCCESS|Verified…|Verified…|Verified…||999.9'. The last field is Math.Round
                    // of the supplier sum passed through ToString, so 999.90 prints as 999.9 and a
                    // missing record prints 0. The fields are separated only by '|', and none of
                    // the fixed texts here contains that character.
                    lCLFinalPaymentgetSupplierInvoiceDetailList.strResult = lResult + "|" + strGSTINValid + "|" + strGSTINNoResult
                    + "|" + strGSTINAmountResult + "|" + strResult + "|" + Math.Round((dblSuppCGSTAmount + dblSuppSGSTAmount + dblSuppIGSTAmount), 2).ToString();
                }
                return lCLFinalPaymentgetSupplierInvoiceDetailList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region LCLFinalPaymentLoadDataList

        /// <summary>
        /// Returns the rows CP_LCL_PAYMENT.LOAD_DATA selects for one Acntr value, with the same
        /// MSG-or-rows contract as the other list methods.
        /// </summary>
        public EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentLoadDataVM.LCLFinalPaymentLoadDataList LCLFinalPaymentLoadDataList(LCLFinalPaymentLoadDataRequestVM inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentLoadDataVM.LCLFinalPaymentLoadDataList lCLFinalPaymentLoadDataList = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentLoadDataVM.LCLFinalPaymentLoadDataList();
                List<Core.DataAccess.ResponseViewModel.LCLFinalPaymentLoadDataVM.LCLFinalPaymentLoadData> acc_code_file_list = null;

                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_ACNTR", inputParameter.Acntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var strSql = "CP_LCL_PAYMENT.LOAD_DATA";

                var reader = DbConnection.QueryMultiple(strSql, parameters, null, null, CommandType.StoredProcedure);
                var errr_message = parameters.Get<string>("@MSG");
                if (errr_message != null)
                {

                    errorModelcs.Status_Message = errr_message;
                    lCLFinalPaymentLoadDataList.Error = errorModelcs;
                }
                else
                {
                    acc_code_file_list = reader.Read<LCLFinalPaymentLoadDataVM.LCLFinalPaymentLoadData>().ToList();
                    lCLFinalPaymentLoadDataList.lCLFinalPaymentLoadDatas = acc_code_file_list;
                }
                return lCLFinalPaymentLoadDataList;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region LCLFinalPaymentPopUpDataList
        /// <summary>
        /// Returns the columns of the GRID_POPUP cursor as an untyped DataTable, so the procedure,
        /// not a model class, decides the column set. On a MSG it instead returns a one-column
        /// table named Status_Message holding the text. A cursor with no rows yields a table with
        /// neither columns nor rows.
        /// </summary>
        public DataTable LCLFinalPaymentPopUpDataList(LCLFinalPaymentPopUpDataListRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                DataTable dataTables = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_LCLBRN", inputParameter.LclBranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LCLNO", inputParameter.LclNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LCLDT", inputParameter.LclDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // The package name is in lower case here. Oracle folds unquoted identifiers to
                // upper case, so this names the same package as the upper-case calls.
                var strSql = "cp_lcl_payment.GRID_POPUP";

                var reader = DbConnection.QueryMultiple(strSql, parameters, null, null, CommandType.StoredProcedure);
                var err_message = parameters.Get<string>("@MSG");
                if (err_message != null)
                {
                    errorModelcs.Status_Message = err_message;
                    // The error table is built by hand: one String column, one row, with the
                    // message at index 0.
                    DataRow dataTableRow = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = Type.GetType("System.String");
                    dataTables.Columns.Add(dc);
                    dataTableRow = dataTables.NewRow();
                    dataTableRow[0] = errorModelcs.Status_Message;
                    dataTables.Rows.Add(dataTableRow);
                }
                else
                {
                    // The grid reader's data reader is not public. It is fetched by reflection
                    // from the non-public instance field named reader and cast to
                    // OracleDataReader, so DataTable.Load can build columns from the cursor's own
                    // schema. The lookup is by field name and depends on Dapper's GridReader
                    // keeping that field.
                    OracleDataReader oracleDataReader = (OracleDataReader)reader.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(reader);
                    // Load runs only when the cursor has rows; otherwise the table is returned
                    // with no columns.
                    if (oracleDataReader.HasRows)
                    {
                        dataTables.Load((IDataReader)oracleDataReader);
                    }
                }
                return dataTables;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region LCLFinalPaymentSaveData
        /// <summary>
        /// Submits one payment through CP_LCL_PAYMENT.BTN_SUBMIT with a long list of scalar inputs
        /// plus five parallel PL/SQL associative arrays built from the items in
        /// lCLFinalPaymentSaveDatas. No rows are read. The returned ErrorModelcs carries MSG in
        /// Status_Message when the procedure set one and is otherwise returned without a message.
        /// </summary>
        public ErrorModelcs LCLFinalPaymentSaveData(LCLFinalPaymentSaveDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                // The five arrays are parallel: entry i of each comes from the same list item,
                // because every Select walks lCLFinalPaymentSaveDatas in the same order.
                string[] cnsbrn = null, cnsno = null, cnsdt = null, cCode = null;
                double[] amt = null;
                // A null or empty list leaves all five arrays null, and they are still bound below
                // as associative-array parameters.
                if (inputParameter.lCLFinalPaymentSaveDatas != null)
                {
                    if (inputParameter.lCLFinalPaymentSaveDatas.Count > 0)
                    {
                        cnsbrn = inputParameter.lCLFinalPaymentSaveDatas.Select(s => s.CnsBrn).ToArray();
                        cnsno = inputParameter.lCLFinalPaymentSaveDatas.Select(s => s.CnsNo).ToArray();
                        cnsdt = inputParameter.lCLFinalPaymentSaveDatas.Select(s => s.CnsDate).ToArray();
                        cCode = inputParameter.lCLFinalPaymentSaveDatas.Select(s => s.CustomerCode).ToArray();
                        amt = inputParameter.lCLFinalPaymentSaveDatas.Select(s => s.Amount).ToArray();
                    }
                }

                parameters.Add(":V_LCLBRN", inputParameter.LclBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                // LclNo is bound as Int32 here, while the other methods send it as Varchar2, so
                // for this call its value must be numeric.
                parameters.Add(":V_LCLNO", inputParameter.LclNo, OracleMappingType.Int32, ParameterDirection.Input);
                parameters.Add(":V_LCLDT", inputParameter.LclDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CHQNO", inputParameter.ChqNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_TRANTYP", inputParameter.TranType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACNTR", inputParameter.Acntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PAY_DT", inputParameter.PayDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_VNDRCD", inputParameter.VndrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PAY_TYP", inputParameter.PayType, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Amount fields go in as Double, while dates and codes pass through as text for
                // the procedure to convert.
                parameters.Add(":V_NETAMT", inputParameter.NetAmount, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.LoginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNUSR", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BALAMT", inputParameter.BalAmt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_HANDAMT", inputParameter.HandAmt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_OTHAMT", inputParameter.OthAmt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_DEDAMT", inputParameter.DedAmt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_BILNO", inputParameter.BilNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILDT", inputParameter.BilDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CGST", inputParameter.Cgst, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_SGST", inputParameter.Sgst, OracleMappingType.Double, ParameterDirection.Input);

                parameters.Add(":V_IGST", inputParameter.Igst, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_SUBTOTL", inputParameter.SubTotl, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_TDSAMT", inputParameter.TdsAmt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_PANNO", inputParameter.Panno, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BROKER", inputParameter.Broker, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_INPUT", inputParameter.Input, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_OUTPUT", inputParameter.Output, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACCNO", inputParameter.AccNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_TDSPER", inputParameter.TdsPer, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_CNTR", inputParameter.Cntr, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameters.Add(":V_REGN", inputParameter.Regn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BNKCD", inputParameter.BnkCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CHQDT", inputParameter.ChqDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_VNDR_BASE_AMT", inputParameter.Vndr_base_amt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_VNDR_TOT", inputParameter.Vndr_tot, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_VNDR_CGST", inputParameter.Vndr_cgst, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_VNDR_SGST", inputParameter.Vndr_sgst, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_VNDR_IGST", inputParameter.Vndr_igst, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_TOLLAMT", inputParameter.toll_amt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_SAC", inputParameter.v_saac_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_VNDR_BILNO", inputParameter.v_cn_bill_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_VNDR_BILDT", inputParameter.v_cn_bill_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_VNDR_CN_BASE_AMT", inputParameter.v_cn_base_amt, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_VNDR_CN_CGST", inputParameter.v_cn_cgst, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_VNDR_CN_SGST", inputParameter.v_cn_sgst, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_VNDR_CN_IGST", inputParameter.v_cn_igst, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_VNDR_CN_TOT_AMT", inputParameter.v_cn_tot_amt, OracleMappingType.Double, ParameterDirection.Input);
                // Each array is sent as a PLSQLAssociativeArray, so the procedure receives an
                // index-by table whose element type follows the Varchar2 or Double mapping. The
                // equal lengths built above keep the index positions aligned across the five.
                parameters.Add(":V_CNSBRN", cnsbrn, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_CNSNO", cnsno, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_CNSDT", cnsdt, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_CCD", cCode, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_AMT", amt, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var strSql = "CP_LCL_PAYMENT.BTN_SUBMIT";

                // No result grid is consumed; the call only executes the procedure so that MSG can
                // be read afterwards.
                var reader = DbConnection.QueryMultiple(strSql, parameters, null, null, CommandType.StoredProcedure);
                var err_message = parameters.Get<string>("@MSG");
                if (err_message != null)
                {
                    errorModelcs.Status_Message = err_message;
                }
                else
                {
                }

                return errorModelcs;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region LCLFinalPaymentShowDataList
        /// <summary>
        /// Builds the grid of records for a user, branch and date range. CP_LCL_PAYMENT.SHOW_DATA
        /// supplies the rows. CP_LCL_PAYMENT.GRID_LCLPAY is then called once per row to get V_FLAG,
        /// which fills the last column, so N rows cost N + 1 procedure calls on the same
        /// connection. Every column is typed String, so numbers arrive as the text the model holds.
        /// </summary>
        public DataTable LCLFinalPaymentShowDataList(LCLFinalPaymentShowDataRequestVM inputParameter)
        {
            try
            {
                // Per-row scratch values, overwritten on each loop pass before being copied into
                // the table.
                string c_brn = null, c_lclno = null, c_lcldt = null, c_totamt = null,
                    c_advamt = null, c_balamt = null, c_tdsflg = null, c_tdsper = null, c_netamt = null, c_cnscln = null,
                    c_vndrcd = null, c_panno = null, c_paymadeto = null, c_lcltot = null, c_lcltot2 = null, c_Broker = null,
                    strgst = null, c_gstin = null, c_vgstin = null;
                // The column order set up here is the order Rows.Add fills positionally below.
                // Adding, removing or moving a column needs the same change in that call.
                DataTable f_data = new DataTable();
                DataColumn temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "BRN";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "LCL_NO";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "LCL_DATE";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "TOTAL_AMOUNT";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "ADVANCE";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "BALANCE_AMOUNT";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "TDS_FLAG";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "TDS_PER";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "NET_AMOUNT";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "CNS_CLN";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "VENDOR_CODE";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "PAN_NO";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "PAYMENT_MADE_TO";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "LCL_tot";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "LCP_tot";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "Broker_code";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "LCLGST";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "BRANCH_GSTIN";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                temp_dtc.ColumnName = "VENDOR_GSTIN";
                f_data.Columns.Add(temp_dtc);
                temp_dtc = new DataColumn();
                temp_dtc.DataType = System.Type.GetType("System.String");
                // V_FLAG is the only column not taken from SHOW_DATA; it comes from the per-row
                // GRID_LCLPAY call.
                temp_dtc.ColumnName = "V_FLAG";
                f_data.Columns.Add(temp_dtc);

                EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentShowDataVM.LCLFinalPaymentShowDataList lCLFinalPaymentShowDataList = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.LCLFinalPaymentShowDataVM.LCLFinalPaymentShowDataList();
                List<Core.DataAccess.ResponseViewModel.LCLFinalPaymentShowDataVM.LCLFinalPaymentShowData> acc_code_file_list = null;

                ErrorModelcs errorModelcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                // AcYear is bound as Int32, while FromDate and ToDate go in as Varchar2 text for
                // the procedure to convert.
                parameters.Add(":ACYR", inputParameter.AcYear, OracleMappingType.Int32, ParameterDirection.Input);
                parameters.Add(":LGNUSR", inputParameter.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var strSql = "CP_LCL_PAYMENT.SHOW_DATA";

                var reader = DbConnection.QueryMultiple(strSql, parameters, null, null, CommandType.StoredProcedure);
                var errr_message = parameters.Get<string>("@MSG");
                if (errr_message != null)
                {

                    errorModelcs.Status_Message = errr_message;
                    lCLFinalPaymentShowDataList.Error = errorModelcs;
                }
                else
                {
                    // For an empty cursor ToList gives an empty list. The null and Count checks
                    // that follow then skip the loop, and the table is returned with its columns
                    // and no rows.
                    acc_code_file_list = reader.Read<LCLFinalPaymentShowDataVM.LCLFinalPaymentShowData>().ToList();
                    lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas = acc_code_file_list;
                    if (lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas != null)
                    {
                        if (lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas.Count > 0)
                        {
                            for (int i = 0; i < lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas.Count; i++)
                            {
                                c_brn = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].BRN;
                                c_lclno = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].LCL_NO;
                                c_lcldt = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].LCL_DATE;
                                c_totamt = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].TOTAL_AMOUNT;
                                c_advamt = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].ADVANCE;
                                c_balamt = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].BALANCE_AMOUNT;
                                c_tdsflg = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].TDS_FLAG;
                                c_tdsper = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].TDS_PER;
                                c_netamt = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].NET_AMOUNT;
                                c_cnscln = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].CNS_CLN;
                                c_vndrcd = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].VENDOR_CODE;
                                c_panno = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].PAN_NO;
                                c_paymadeto = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].PAYMENT_MADE_TO;
                                c_lcltot = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].LCL_tot;
                                c_lcltot2 = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].LCP_tot;
                                c_Broker = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].Broker_code;
                                strgst = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].LCLGST;
                                c_gstin = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].BRANCH_GSTIN;
                                c_vgstin = lCLFinalPaymentShowDataList.lCLFinalPaymentShowDatas[i].VENDOR_GSTIN;

                                // A new parameter set is built for each row, so each call's V_FLAG
                                // and MSG are read from that call's own parameters.
                                var parameters1 = new OracleDynamicParameters();
                                parameters1.Add(":V_LCLBRN", c_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                                parameters1.Add(":V_LCLNO", c_lclno, OracleMappingType.Varchar2, ParameterDirection.Input);
                                parameters1.Add(":V_LCLDT", c_lcldt, OracleMappingType.Varchar2, ParameterDirection.Input);
                                // The login branch from the request goes to every per-row call,
                                // while branch, number and date come from the current row.
                                parameters1.Add(":LGNBRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                                parameters1.Add(":V_FLAG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                                parameters1.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                                // The call runs on the same DbConnection as SHOW_DATA; the outer
                                // rows are already buffered in the list, so nothing more is read
                                // from the first reader here.
                                var reader1 = DbConnection.QueryMultiple("CP_LCL_PAYMENT.GRID_LCLPAY", parameters1, null, null, CommandType.StoredProcedure);

                                var v_flag = parameters1.Get<string>("@V_FLAG");
                                var errmsg = parameters1.Get<string>("@MSG");
                                // Disposing the grid reader releases what this row's call opened
                                // before the next pass opens another.
                                reader1.Dispose();
                                // Values are added by position in the column order above; V_FLAG
                                // lands in the last column.
                                f_data.Rows.Add(c_brn, c_lclno, c_lcldt, c_totamt, c_advamt, c_balamt, c_tdsflg, c_tdsper, c_netamt, c_cnscln, c_vndrcd, c_panno, c_paymadeto, c_lcltot, c_lcltot2, c_Broker, strgst, c_gstin, c_vgstin, v_flag);
                            }
                        }
                    }
                }
                return f_data;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region LCLFinalPaymentTdsData
        /// <summary>
        /// Calls CP_LCL_PAYMENT.DATA_TDS with vendor, payee, date, amounts and division, and
        /// returns its two outputs packed into an ErrorModelcs. On success Status_Code holds
        /// V_INPUT and Status_Message holds V_OUTPUT; on a MSG, Status_Code is ERROR and
        /// Status_Message is the message.
        /// </summary>
        public ErrorModelcs LCLFinalPaymentTdsData(LCLFinalPaymentTdsDataRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs data = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":LGNBRN", inputParameter.LoginBranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // VendorCode is bound as Double here, unlike the Varchar2 vendor code in the save
                // call, so its value must be numeric.
                parameters.Add(":V_VNDRCD", inputParameter.VendorCode, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_PAYTO", inputParameter.PayTo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LCLDT", inputParameter.LclDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BALAMT", inputParameter.BalAmount, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_HANDAMT", inputParameter.HandAmount, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_OTHAMT", inputParameter.OtherAmount, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":V_DEDAMT", inputParameter.DeductionAmount, OracleMappingType.Double, ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.DivisionCode, OracleMappingType.Int32, ParameterDirection.Input);
                // V_INPUT and V_OUTPUT are outputs of this procedure, sized 500 like MSG.
                parameters.Add(":V_INPUT", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":V_OUTPUT", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var strSql = "CP_LCL_PAYMENT.DATA_TDS";

                var reader = DbConnection.QueryMultiple(strSql, parameters, null, null, CommandType.StoredProcedure);
                var errr_message = parameters.Get<string>("@MSG");
                var V_INPUT = parameters.Get<string>("@V_INPUT");
                var V_OUTPUT = parameters.Get<string>("@V_OUTPUT");
                // Status_Code tells the cases apart: the literal ERROR on failure, otherwise the
                // procedure's V_INPUT value, which is passed on as returned.
                if (errr_message != null)
                {
                    data.Status_Code = "ERROR";
                    data.Status_Message = errr_message;
                }
                else
                {
                    data.Status_Code = V_INPUT;
                    data.Status_Message = V_OUTPUT;
                }

                return data;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region LCLFinalPaymentTdsDataList
        /// <summary>
        /// Fetches one TDS figure from cp_lcl_payment.GET_TDS for a document and payee and returns
        /// it as a one-row, one-column DataTable. The column is named Tds on success and
        /// Status_Message on a MSG, so the column name carries the outcome.
        /// </summary>
        public DataTable LCLFinalPaymentTdsDataList(LCLFinalPaymentTdsDataListRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                DataTable dataTables = new DataTable();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_DOCTYP", inputParameter.DocType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DOCBRN", inputParameter.DocBranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PAYTO", inputParameter.PayTo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_DOCNO", inputParameter.DocNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // P_TDS is a Double output and is read with Get<double> before MSG is checked.
                parameters.Add(":P_TDS", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var strSql = "cp_lcl_payment.GET_TDS";

                var reader = DbConnection.QueryMultiple(strSql, parameters, null, null, CommandType.StoredProcedure);
                var ptds = parameters.Get<double>("@P_TDS");
                var errr_message = parameters.Get<string>("@MSG");
                if (errr_message != null)
                {
                    errorModelcs.Status_Message = errr_message;
                    DataRow dataTableRow = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = Type.GetType("System.String");
                    dataTables.Columns.Add(dc);
                    dataTableRow = dataTables.NewRow();
                    dataTableRow[0] = errorModelcs.Status_Message;
                    dataTables.Rows.Add(dataTableRow);
                }
                else
                {
                    // The figure becomes text with the current culture's default double
                    // formatting; for example 2.5 becomes '2.5' and 10 becomes '10'.
                    errorModelcs.Status_Message = ptds.ToString();
                    DataRow dataTableRow = null;
                    DataColumn dc = new DataColumn("Tds");
                    dc.DataType = Type.GetType("System.String");
                    dataTables.Columns.Add(dc);
                    dataTableRow = dataTables.NewRow();
                    dataTableRow[0] = errorModelcs.Status_Message;
                    dataTables.Rows.Add(dataTableRow);
                }
                // Either branch leaves the table with exactly one column and one row.
                return dataTables;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion



    }
}
