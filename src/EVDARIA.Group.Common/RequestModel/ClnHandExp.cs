/*
 * Groups eight strings, with lhcno in lowercase among the uppercase names; LHCDT and ARDT are text
 * that nothing here checks.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class ClnHandExp
    {
        public string UNL_BRCD { get; set; }
        public string ARDT { get; set; }
        public string lhcno { get; set; }
        public string LHCBR { get; set; }
        public string LHCDT { get; set; }
        public string LORRYNO { get; set; }
        public string CLNBRN { get; set; }
        public string IND { get; set; }
    }
}
