/*
 * Defines print and show rows that each carry CRNTNO, CRNTDT and BRNCD, and list wrappers that
 * pair those rows with an ErrorModelcs slot.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditNotePrintingDataVM
{
    /// <summary>
    /// Empty class with no members.
    /// </summary>
    public class CreditNotePrintingDataVM
    {
    }

    public class CreditNoteBtnPrintData
    {
        public string CRNTNO { get; set; }
        public string CRNTDT { get; set; }
        public string BRNCD { get; set; }
    }

    public class CreditNoteBtnPrintDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<CreditNoteBtnPrintData> creditNoteBtnPrintDatas { get; set; }
    }

    /// <summary>
    /// Has the same three members as CreditNoteBtnPrintData but is a separate type, so rows of one
    /// cannot go into the other's list without copying.
    /// </summary>
    public class CreditNoteShowData
    {
        public string CRNTNO { get; set; }
        public string CRNTDT { get; set; }
        public string BRNCD { get; set; }
    }

    public class CreditNoteShowDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<CreditNoteShowData> creditNoteShowDatas { get; set; }
    }
}
