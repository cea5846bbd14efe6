/*
 * Response shape for ACYRCD/ACYEAR string pairs. AcYearList carries ErrorModelcs next to the list,
 * and an unassigned acYears stays null rather than empty.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class AcYearVM
    {
        public class AcYear
        {
            public string ACYRCD { get; set; }
            public string ACYEAR { get; set; }
        }
        public class AcYearList
        {
            public ErrorModelcs Error { get; set; }
            public List<AcYear> acYears { get; set; }
        }
    }
}
