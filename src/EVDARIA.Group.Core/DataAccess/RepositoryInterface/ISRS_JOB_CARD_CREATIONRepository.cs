/*
 * Contract for SRS job card creation and the JFL SRS screen. Five lookups (lorry, pickup sheet,
 * group, item, rate) feed a job card save that returns SRS_JOB_CARD_SaveData. A second group of
 * members shows JFL lorry and data rows and submits them with an ErrorModelcs result.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISRS_JOB_CARD_CREATIONRepository
    {
        SRS_JOB_CARD_CREATIONDataVM.SRS_LorryDetailDataList GetSRSJobCardLorryDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_LorryDetailRequestVM sRS_LorryDetailRequestVM);

        SRS_JOB_CARD_CREATIONDataVM.SRS_PickupSheetDataList GetSRSJobCardPickupSheetDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_PickupSheetRequestVM sRS_PickupSheetRequestVM);

        SRS_JOB_CARD_CREATIONDataVM.SRS_GroupDataList GetSRSJobCardSRS_GroupDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_GroupRequestVM sRS_GroupRequestVM);

        SRS_JOB_CARD_CREATIONDataVM.SRS_ITEMDataList GetSRSJobCardSRS_ITEMDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_ITEMRequestVM sRS_ITEMRequestVM);

        SRS_JOB_CARD_CREATIONDataVM.SRS_GET_RATEDataList GetSRSJobCardSRS_RATEDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_GET_RATERequestVM sRS_GET_RATERequestVM);

        /// <summary>
        /// This save returns a data object rather than the ErrorModelcs status that SaveJFLSRSData
        /// below uses.
        /// </summary>
        SRS_JOB_CARD_CREATIONDataVM.SRS_JOB_CARD_SaveData SaveSRSJobCardDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_JOB_CARD_SaveRequestVM sRS_JOB_CARD_SaveRequestVM);

        SRS_JOB_CARD_CREATIONDataVM.JFLLorryDataList ShowJFLSRSLorryDetail(SRS_JOB_CARD_CREATIONRequestVM.JFLLoryy jFLLoryy);

        SRS_JOB_CARD_CREATIONDataVM.JFLShowDataList ShowJFLSRSDataDetail(SRS_JOB_CARD_CREATIONRequestVM.JFLShow jFLShow);

        /// <summary>
        /// Takes a JFLSubmitList, so several rows are submitted in one call and one ErrorModelcs
        /// covers them all.
        /// </summary>
        ErrorModelcs SaveJFLSRSData(SRS_JOB_CARD_CREATIONRequestVM.JFLSubmitList jFLSubmitList);
    }
}
