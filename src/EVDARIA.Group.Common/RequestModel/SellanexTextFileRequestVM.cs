/*
 * Groups two request shapes: TTFCustomers carries LGNBRN, and TTFShow carries RDOPT, a CUSTCD and
 * an FDATE to TDATE range kept as strings.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class SellanexTextFileRequestVM
    {
        public class TTFCustomers
        {
            public string LGNBRN { get; set; }
        }

        public class TTFShow
        {
            public string RDOPT { get; set; }
            public string FDATE { get; set; }
            public string TDATE { get; set; }
            public string CUSTCD { get; set; }
        }
    }
}
