/*
 * Nests the request shapes for a work-order creation flow inside SRSWorkOrderCreationRequestVM,
 * which has no members of its own. Six small classes carry lookup keys such as LGNBRN, LRYNO,
 * ITMCD or VNDCD, while SWOCSave gathers a header with two independent lists, SWOCSaveData and
 * SWOCSaveData2. Nothing in these types links an entry of one list to an entry of the other.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class SRSWorkOrderCreationRequestVM
    {
        public class SWOCBattaryNos
        {
            public string ITMCD { get; set; }
        }
        public class SWOCItemDetail
        {
            public int SRNO { get; set; }
            public string JOBCD { get; set; }
        }
        public class SWOCJobDetail
        {
            public string LGNBRN { get; set; }
        }
        public class SWOCLorryDetail
        {
            public string LGNBRN { get; set; }
            public string LRYNO { get; set; }
        }
        public class SWOCTyreDetail
        {
            public string BRNCD { get; set; }
            public string ITMGRP { get; set; }
            public string ITMCD { get; set; }
        }
        public class SWOCVendorDetail
        {
            public string VNDCD { get; set; }
            public string LRYNO { get; set; }
            public string JOBCD { get; set; }
        }
        /// <summary>
        /// Amounts are doubles while APPQTY and SRNO are integers; nothing here ties APPAMT to
        /// APPQTY times APPRATE, nor checks BATTEXPDT, which stays a string.
        /// </summary>
        public class SWOCSaveData
        {
            public string LABRFLAG { get; set; }
            public string ITMCD { get; set; }
            public int APPQTY { get; set; }
            public double APPRATE { get; set; }
            public int SRNO { get; set; }
            public double APPAMT { get; set; }
            public double LABAMT { get; set; }
            public string BATTRYNO { get; set; }
            public string BATTEXPDT { get; set; }
        }
        /// <summary>
        /// Every field is a string, so tyre numbers and positions pass through unparsed.
        /// </summary>
        public class SWOCSaveData2
        {
            public string ITMGRP { get; set; }
            public string BAT_HDI { get; set; }
            public string NEWTYRENO { get; set; }
            public string NEWTYREPOSITION { get; set; }
            public string OLDTYRENO { get; set; }
            public string OLDTYREBRAND { get; set; }
            public string OLDTYREMODEL { get; set; }
            public string OLDTYRETYPE { get; set; }
            public string REASON { get; set; }
        }
        public class SWOCSave
        {
            public string LGNBRN { get; set; }
            public string LRYNO { get; set; }
            public string JOBBRN { get; set; }
            public string JOBDT { get; set; }
            /// <summary>
            /// DIVCD is an integer here and defaults to zero when omitted, while the date fields
            /// JOBDT and WO_DATE stay strings.
            /// </summary>
            public int DIVCD { get; set; }
            public string WO_DATE { get; set; }
            public string PUSER { get; set; }
            public string VNDCD { get; set; }
            public string MECHANIC { get; set; }
            public List<SWOCSaveData> sWOCSaveDatas { get; set; }
            public List<SWOCSaveData2> sWOCSaveData2s { get; set; }
        }
    }
}
