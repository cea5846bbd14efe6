/*
 * Declares an empty class with no members to set or read.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditNoteReportDataVM
{
    public class CreditNoteReportDataVM
    {
    }
}
