/*
 * Groups six strings and one double, divCode, in a single object.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BRSOnlineShowDataRequestVM
    {
        public string acCntr { get; set; }
        public string monthYear { get; set; }
        public string bankCd { get; set; }
        public string bankAccNumber { get; set; }
        /// <summary>
        /// Stays 0 when unset, since a double can't be null, so zero and absent look the same.
        /// </summary>
        public double divCode { get; set; }
        public string fromDate { get; set; }
        public string todate { get; set; }
    }
}
