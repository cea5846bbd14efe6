/*
 * Carries FLG, login branch, REFNO, REFBRN, REFTOBRN, REFDT, INOUTFLAG, fleet number, FROM_LOC and
 * EMPCODE as strings for one save request.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class VEHINOUT_SaveDataRequestModel
    {
        public string FLG { get; set; }
        public string LOGIN_BRN { get; set; }
        public string REFNO { get; set; }
        public string REFBRN { get; set; }
        public string REFTOBRN { get; set; }
        public string REFDT { get; set; }
        public string INOUTFLAG { get; set; }
        /// <summary>
        /// HAND_AMT is the only int field, so it holds whole numbers only and is 0 unless set.
        /// </summary>
        public int HAND_AMT { get; set; }
        public string FLEETNO { get; set; }
        public string FROM_LOC { get; set; }
        public string EMPCODE { get; set; }
    }
}
