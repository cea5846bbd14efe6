/*
 * Returns CreditNoteReportShowData rows in a list together with an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditNoteReportDataVM
{
    public class CreditNoteReportShowDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<CreditNoteReportShowData> creditNoteReportShowDatas { get; set; }
    }
}
