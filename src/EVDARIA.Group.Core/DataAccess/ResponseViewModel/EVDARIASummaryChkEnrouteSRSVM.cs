/*
 * Nests a row pairing PENTYP with PENAMT, with the amount held as text, and a wrapper that returns
 * those rows with an ErrorModelcs slot; the wrapper is the class without the LIST suffix.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class EVDARIASummaryChkEnrouteSRSVM
    {
        public class EVDARIASummaryChkEnrouteSRSLIST
        {
            public string PENTYP { get; set; }
            public string PENAMT { get; set; }
        }
        public class EVDARIASummaryChkEnrouteSRS
        {
            public ErrorModelcs Error { get; set; }
            public List<EVDARIASummaryChkEnrouteSRSLIST> evdaRiaSummaryChkEnrouteSRSLISTs { get; set; }
        }
    }
}
