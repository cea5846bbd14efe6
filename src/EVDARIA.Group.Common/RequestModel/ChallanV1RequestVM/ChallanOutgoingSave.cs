/*
 * Carries the header of one save as flat values and its rows as a list of ChallanOutgoingSaveData.
 * ACT_WT and CHG_WT are doubles and V_TOTCNS is an int; the rest are strings, dates included, so
 * nothing here checks their format.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM
{
    public class ChallanOutgoingSave
    {
        public string LGNBRN { get; set; }
        public string V_CHLNO { get; set; }
        public string V_CHLDT { get; set; }
        public string DISP_MOD { get; set; }
        public string V_ARVL_TYP { get; set; }
        public string V_LDGRMKS { get; set; }
        public string V_BRN { get; set; }
        public double ACT_WT { get; set; }
        public string V_BRNTO { get; set; }
        public string V_EMPCD { get; set; }
        public string V_REGN { get; set; }
        public string V_CNTR { get; set; }
        public string V_ACNTR { get; set; }
        /// <summary>
        /// Set apart from challanOutgoingSaveDatas; nothing in this class keeps it equal to the
        /// list's count.
        /// </summary>
        public int V_TOTCNS { get; set; }
        public double CHG_WT { get; set; }
        public string LGNUSR { get; set; }
        public string V_REGIS { get; set; }
        public string TO_CTY { get; set; }
        public string V_DRVMOB { get; set; }
        public string V_LHCTCSNO { get; set; }
        public string V_LHCTCSDT { get; set; }
        public string V_TCSBRN { get; set; }
        public string V_LHCSTN { get; set; }
        public string V_LHCSTN_NM { get; set; }
        /// <summary>
        /// Null unless a caller assigns a list.
        /// </summary>
        public List<ChallanOutgoingSaveData> challanOutgoingSaveDatas { get; set; }
    }
}
