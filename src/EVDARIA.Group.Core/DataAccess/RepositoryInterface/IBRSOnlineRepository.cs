/*
 * Declares data access for the BRSOnline screens. It has lookups for year, branch, month, bank
 * account code and number, date and batch id, two show calls, writes for matching, selecting,
 * unmatching and freezing, and four matched/unmatched reports. Several calls share a request type,
 * so one filled request can drive a group of them. Lookups and reports return typed lists, while
 * every write except SelectEntryData returns only an ErrorModelcs.
 */
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IBRSOnlineRepository
    {
        BRSOnlineACYearVM.BRSOnlineACYearList getACYear(BRSOnlineACYearRequestModel inputParameter);

        BRSOnlineACBranchVM.BRSOnlineACBranchList getACBranch(BRSOnlineACBranchRequestVM inputParameter);

        /// <summary>
        /// Takes the same year request as getACYear and getBranchId.
        /// </summary>
        BRSOnlineMonthVM.BRSOnlineMonthVMList getMonth(BRSOnlineACYearRequestModel inputParameter);

        BRSOnlineBankAccCodeVM.BRSOnlineBankAccCodeList getBankAccCode(BRSOnlineBankAccCodeRequestVM inputParameter);

        BRSOnlineBankAccNumberVM.BRSOnlineBankAccNumberList getBankAccNumber(BRSOnlineBankAccNumberRequestVM inputParameter);

        BRSOnlineDateVM.BRSOnlineDateList getDate(BRSOnlineDateRequestVM inputParameter);

        /// <summary>
        /// getShowData and getCBSShowData take the same request and return different list types.
        /// </summary>
        BRSOnlineShowDataVM.BRSOnlineShowDataList getShowData(BRSOnlineShowDataRequestVM inputParameter);

        BRSOnlineCBSShowDataVM.BRSOnlineCBSShowDataList getCBSShowData(BRSOnlineShowDataRequestVM inputParameter);

        ErrorModelcs MatchEntryData(BRSOnlineMatchEntryRequestVM inputParameter);

        /// <summary>
        /// The result type is BRSOnlineBatchIdList, and the request is the same year model as
        /// getACYear.
        /// </summary>
        BRSOnlineBatchIdVM.BRSOnlineBatchIdList getBranchId(BRSOnlineACYearRequestModel inputParameter);

        /// <summary>
        /// Takes row data as parallel arrays plus scalar division, account, user, batch and date
        /// strings. Amounts are double and dates are strings. The signature doesn't tie the array
        /// lengths together, so any such rule lives in the implementation.
        /// </summary>
        BRSOnlineSelectEntryGridShowVM.BRSOnlineSelectEntryGridShowList SelectEntryData(string Division, string accntr, string AUD_USER, string[] REFNO, string[] CHQ_ADV_NO, string[] PARTY_COST_CODE, string[] CHQ_ADV_DATE, string[] VALUE_DATE, double[] CR_AMT, double[] DR_AMT, string[] hdnUniqueId, string[] IDCBS, string[] IDBANK, string BATCHID1, string[] SRNOBank, string[] SRNOCBS, string AUD_DATE);

        ErrorModelcs UnmatchUpdate(string Division, string AcCntr, string frmdate, string audUser, string BankAccNo, string BankAccCd, string[] REFNO, string[] DESCRIPTION, string[] CHQ, string[] DATE, string[] VALUE_DATE, double[] CR_amt, double[] DR_amt, string[] SR_NO_BANK, string[] SR_NO_CBS, string[] BatchId);

        /// <summary>
        /// The four matched and unmatched reports for the CBS and bank sides all take
        /// BRSOnlineCBSMatchedRequestVM.
        /// </summary>
        BRSOnlineCBSMatchedDataVM.BRSOnlineCBSMatchedDataList getCBSMatched(BRSOnlineCBSMatchedRequestVM inputParameter);

        BRSOnlineCBSUnMatchedDataVM.BRSOnlineCBSUnMatchedDataList getCBSUnMatched(BRSOnlineCBSMatchedRequestVM inputParameter);

        BRSOnlineBankMatchedDataVM.BRSOnlineBankMatchedDataList getBankMatched(BRSOnlineCBSMatchedRequestVM inputParameter);

        BRSOnlineBankUnMatchedDataVM.BRSOnlineBankUnMatchedDataList getBankUnMatched(BRSOnlineCBSMatchedRequestVM inputParameter);

        ErrorModelcs FreezeBRS(BRSOnlineFreezeBRSRequestVM inputParameter);
    }
}
