/*
 * Declares claim-investigation data access. The ChasisNo, Cns, CnsDetails, CNSNo, Recamt and
 * RootCause lookups each return a typed list, claimInvestigationSave returns its own response
 * type, and two edit calls return ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IClaimInvestigationRepository
    {
        ClaimInvestigationChasisNoList ClaimInvestigationChasisNoList(ClaimInvestigationChasisNoRequestVM inputParameter);

        ClaimInvestigationCnsDetailsList ClaimInvestigationCnsDetailsList(ClaimInvestigationCnsDetailsRequestVM inputParameter);

        ClaimInvestigationCnsList ClaimInvestigationCnsList(ClaimInvestigationCnsRequestVM inputParameter);

        ClaimInvestigationCNSNoList ClaimInvestigationCNSNoList(ClaimInvestigationCnsNORequestVM inputParameter);

        /// <summary>
        /// ClaimInvestigationEditData and ClaimInvestigationUpdateCifData take the same request
        /// type, so one filled request can be sent to either call.
        /// </summary>
        ErrorModelcs ClaimInvestigationEditData(ClaimInvestigationEditDataRequestVM inputParameter);

        ClaimInvestigationRecamtList ClaimInvestigationRecamtList(ClaimInvestigationRecamtRequestVM inputParameter);

        ClaimInvestigationRootCauseList ClaimInvestigationRootCauseList(ClaimInvestigationRootCauseRequestVM inputParameter);

        ClaimInvestigationSaveResponseVM claimInvestigationSave(ClaimInvestigationSaveRequestVM inputParameter);

        ErrorModelcs ClaimInvestigationUpdateCifData(ClaimInvestigationEditDataRequestVM inputParameter);
    }
}
