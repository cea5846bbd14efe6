/*
 * Declares one read that turns a CreditNoteReportShow request into a CreditNoteReportShowDataList.
 */
using EVDARIA.Group.Common.RequestModel.CreditNoteReportRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditNoteReportDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ICreditNoteReportRepository
    {
        CreditNoteReportShowDataList GetCreditNoteReportShowData(CreditNoteReportShow creditNoteReportShow);
    }
}
