/*
 * Request body of three strings: bkg_brn, dly_brn and segment.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TRDAYSModel
    {
        public string bkg_brn { get; set; }
        public string dly_brn { get; set; }
        public string segment { get; set; }
    }
}
