/*
 * Pairs an ErrorModelcs with PODSTSData rows of BRNCD, CNSNO and PODFLG strings, and PODFLG is
 * plain text, so no set of allowed values is enforced.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class PODStatusDataVM
    {
        public class PODSTSDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<PODSTSData> pODSTSDatas { get; set; }
        }

        public class PODSTSData
        {
            public string BRNCD { get; set; }
            public string CNSNO { get; set; }
            public string PODFLG { get; set; }
        }
    }
}
