/*
 * Pairs a list of per-challan rows, challanToTEVsaveDatas, with two strings for the whole save,
 * SubmitFlag and Tevno. Each row is a ChallanToTEVsaveData.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class ChallanToTEVsaveDataRequestVM
    {
        /// <summary>
        /// Null unless a caller assigns a list.
        /// </summary>
        public List<ChallanToTEVsaveData> challanToTEVsaveDatas { get; set; }
        public string SubmitFlag { get; set; }
        public string Tevno { get; set; }
    }

    public class ChallanToTEVsaveData
    {
        public string ClnBrn { get; set; }
        public string ClnDate { get; set; }
        public string ClnNo { get; set; }
        public string ScheduleDate { get; set; }
        /// <summary>
        /// A double, so it reads 0 when unset, unlike the string fields beside it.
        /// </summary>
        public double ActualWt { get; set; }
    }
}
