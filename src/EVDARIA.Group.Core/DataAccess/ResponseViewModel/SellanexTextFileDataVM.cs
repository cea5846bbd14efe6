/*
 * Declares two row-and-envelope pairs, CUSTCD/CUSTNM rows and CUSTCD/CNSNO/CNSDT rows, with each
 * list wrapped alongside an ErrorModelcs. CUSTCD appears in both row types, so a caller can match
 * the shown rows to customer rows by that string.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class SellanexTextFileDataVM
    {
        public class TTFCustomerDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<TTFCustomerData> tTFCustomerDatas { get; set; }
        }

        public class TTFCustomerData
        {
            public string CUSTCD { get; set; }
            public string CUSTNM { get; set; }
        }

        public class TTFShowDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<TTFShowData> tTFShowDatas { get; set; }
        }

        public class TTFShowData
        {
            public string CUSTCD { get; set; }
            public string CNSNO { get; set; }
            public string CNSDT { get; set; }
        }
    }
}
