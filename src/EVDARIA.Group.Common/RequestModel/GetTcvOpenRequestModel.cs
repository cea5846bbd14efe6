/*
 * Mixes string fields with three int fields, acYrCd, brnActvt and rate, which default to zero
 * rather than null when a sender leaves them out.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class GetTcvOpenRequestModel
    {
        public int acYrCd { get; set; }
        public string loginBrn { get; set; }
        public int brnActvt { get; set; }
        public string vehNo { get; set; }
        public string inFlg { get; set; }
        public string tcsDate { get; set; }
        public string routCode { get; set; }
        public string via1 { get; set; }
        public string via2 { get; set; }
        public string grade { get; set; }
        /// <summary>
        /// rate is an int, so it cannot hold a fractional value.
        /// </summary>
        public int rate { get; set; }
        public string user { get; set; }
        public string toLoc { get; set; }
        public string macAdd { get; set; }
    }
}
