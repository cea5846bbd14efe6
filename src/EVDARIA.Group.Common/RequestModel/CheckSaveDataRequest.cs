/*
 * Carries one header and its rows in checkSaveDataLists. CLNDT and TCS_LHC_DT are DateTime, and
 * ACT_WT, CHRG_WT, TOT_CNS, CRANE_EXPS and HANDLING_EXP are ints that take whole numbers only and
 * default to 0.
 */
using System;
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class CheckSaveDataRequest
    {
        public string CLNNO { get; set; }
        public string CLNBRN { get; set; }
        /// <summary>
        /// An unset DateTime holds DateTime.MinValue, not null, so a missing date can't be told
        /// apart from that value.
        /// </summary>
        public DateTime CLNDT { get; set; }
        public string CLNTOBRN { get; set; }
        public int ACT_WT { get; set; }
        public int CHRG_WT { get; set; }
        public string DISP_MODE { get; set; }
        public string TCS_LHC_NO { get; set; }
        public string TCS_LHC_BRN { get; set; }
        public DateTime TCS_LHC_DT { get; set; }
        public string TCS_LHC_TOBRN { get; set; }
        public string VEH_NO { get; set; }
        public string TO_STN { get; set; }
        public int TOT_CNS { get; set; }
        public int CRANE_EXPS { get; set; }
        public int HANDLING_EXP { get; set; }
        public string DLYCITY { get; set; }
        public string USER { get; set; }
        /// <summary>
        /// Null until a caller assigns a list of CheckSaveDataList rows.
        /// </summary>
        public List<CheckSaveDataList> checkSaveDataLists { get; set; }
    }
}
