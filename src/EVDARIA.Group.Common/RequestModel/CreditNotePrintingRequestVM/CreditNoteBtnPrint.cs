/*
 * Shapes a print request as one header object with an attached list of CreditNoteBtnPrintList
 * rows, and each row has its own BRNCD, CRNTNO, CRNTDT, CRNTYPE and PRTREMKS strings.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.CreditNotePrintingRequestVM
{
    public class CreditNoteBtnPrint
    {
        public int ACYRCD { get; set; }
        public string ROLTYP { get; set; }
        public string BRN { get; set; }
        public string CREDITNNO { get; set; }
        public string CREDTNOTETYP { get; set; }
        public string CREDITNDT { get; set; }
        public string CUSTCSD { get; set; }
        public string CRNTYP { get; set; }
        /// <summary>
        /// Null until it is assigned, so a foreach over it throws a NullReferenceException; an
        /// empty list means no rows.
        /// </summary>
        public List<CreditNoteBtnPrintList> creditNoteBtnPrintLists { get; set; }
    }

    public class CreditNoteBtnPrintList
    {
        public string BRNCD { get; set; }
        public string PRTREMKS { get; set; }
        public string CRNTNO { get; set; }
        public string CRNTDT { get; set; }
        public string CRNTYPE { get; set; }
    }
}
