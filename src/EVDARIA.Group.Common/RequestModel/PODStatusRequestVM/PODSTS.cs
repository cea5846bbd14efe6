/*
 * Holds a PODFLG flag, the SEGMNT, RGNCD, ACNTRCD and BRNCD codes, and an FDATE and TDATE pair,
 * all seven as strings.
 */
namespace EVDARIA.Group.Common.RequestModel.PODStatusRequestVM
{
    public class PODSTS
    {
        public string PODFLG { get; set; }
        public string SEGMNT { get; set; }
        public string RGNCD { get; set; }
        public string ACNTRCD { get; set; }
        public string BRNCD { get; set; }
        public string FDATE { get; set; }
        public string TDATE { get; set; }
    }
}
