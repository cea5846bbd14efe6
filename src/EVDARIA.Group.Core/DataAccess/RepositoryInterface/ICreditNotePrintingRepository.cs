/*
 * Declares two credit-note reads: GetCreditNotePrintData fills the show list from a CreditNoteShow
 * request, and GetCreditNoteBtnPrintData returns the print-button data.
 */
using EVDARIA.Group.Common.RequestModel.CreditNotePrintingRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditNotePrintingDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ICreditNotePrintingRepository
    {
        CreditNoteBtnPrintDataList GetCreditNoteBtnPrintData(CreditNoteBtnPrint creditNoteBtnPrint);
        CreditNoteShowDataList GetCreditNotePrintData(CreditNoteShow creditNoteShow);
    }
}
