/*
 * Nests three holder classes inside ChallanUnloadRequestVM, which has no members of its own, so
 * callers name them as ChallanUnloadRequestVM.ChallanMiniNo and so on. ChallanUnloadSave carries
 * the header strings for one save, the decimal V_RD and a list of ChallanUnloadSaveData rows in
 * challanUnloadSaveDatas. ChallanMiniNo stands apart: neither of the other two classes holds one.
 * Each row mixes ints, doubles and strings, and the dates stay text throughout.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class ChallanUnloadRequestVM
    {
        /// <summary>
        /// Five strings, each null until set; V_RDR, V_CLNNO and LGNBRN also exist on
        /// ChallanUnloadSave, but as separate properties that a caller sets on each object.
        /// </summary>
        public class ChallanMiniNo
        {
            public string V_RDR { get; set; }
            public string V_BRN { get; set; }
            public string V_FRMBRN { get; set; }
            public string V_CLNNO { get; set; }
            public string LGNBRN { get; set; }
        }

        public class ChallanUnloadSave
        {
            /// <summary>
            /// Null unless a caller assigns a list; each item is one ChallanUnloadSaveData row.
            /// </summary>
            public List<ChallanUnloadSaveData> challanUnloadSaveDatas { get; set; }
            public string LGNBRN { get; set; }
            public string V_REGN { get; set; }
            public string V_CNTR { get; set; }
            public string V_ACNTR { get; set; }
            public string LGNUSR { get; set; }
            public string V_CLNBRN { get; set; }
            /// <summary>
            /// Like every date and time here (V_NAKADT, V_ARVLDT, V_ARVLTM, V_UNLDT, V_LHCDT),
            /// plain text with no parsing.
            /// </summary>
            public string V_CLNDT { get; set; }
            public string V_LORRY { get; set; }
            public string V_VNDR { get; set; }
            public string V_NAKANO { get; set; }
            public string V_NAKADT { get; set; }
            public string V_NAKABRN { get; set; }
            public string V_ARVLDT { get; set; }
            public string V_ARVLTM { get; set; }
            public string V_CLNNO { get; set; }
            public string V_UNLDT { get; set; }
            public string V_RDR { get; set; }
            public string V_LHCNO { get; set; }
            public string V_LHCDT { get; set; }
            /// <summary>
            /// The one decimal in this file; it defaults to 0 and keeps exact decimal digits,
            /// unlike the doubles in each row.
            /// </summary>
            public decimal V_RD { get; set; }
        }

        /// <summary>
        /// The int fields take whole numbers only and, like the double fields, default to 0, while
        /// the string fields stay null. A row a caller fills only partly therefore carries zeros
        /// and nulls, not missing values.
        /// </summary>
        public class ChallanUnloadSaveData
        {
            public int V_SRNO { get; set; }
            public double V_SQNT { get; set; }
            public double V_SVAL { get; set; }
            public double V_DVAL { get; set; }
            public int V_GOODS { get; set; }
            /// <summary>
            /// Repeats the name of ChallanMiniNo's V_FRMBRN, but on a different class; setting one
            /// never sets the other.
            /// </summary>
            public string V_FRMBRN { get; set; }
            public string V_CNSNO { get; set; }
            public string V_CNSDT { get; set; }
            public double V_CHGWT { get; set; }
            public int V_RCVD_PKGS { get; set; }
            public string V_ALL { get; set; }
            public string V_DAMAGE { get; set; }
            public string V_SHORT { get; set; }
            public int V_PKG { get; set; }
            public string V_CNSTO { get; set; }
            public string V_CCD { get; set; }
            public string V_RTCODE { get; set; }
            public string V_RMKS { get; set; }
            public string V_POD_RMKS { get; set; }
            public string V_MNF_BRN { get; set; }
            public string V_MNF_NO { get; set; }
            public string V_MNF_DT { get; set; }
            public string V_MNFTO { get; set; }
            public string V_PCKBRN { get; set; }
            public string V_PCKDT { get; set; }
            public string V_ITEMNO { get; set; }
            public string V_EXDT { get; set; }
            public int V_QUAN { get; set; }
            public int V_PKGS { get; set; }
            public string V_INVNO { get; set; }
            public int V_SHT { get; set; }
        }
    }
}
