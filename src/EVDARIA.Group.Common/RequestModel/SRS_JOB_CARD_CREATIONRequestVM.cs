/*
 * Nests the request shapes for job card creation and its related lookups inside a container with
 * no members of its own. Small classes carry lookup keys such as LGNBRN, LRYNO, TYP, GRPCD and
 * ITMCD; SRS_JOB_CARD_SaveRequestVM holds a header with a list of SRS_JOB_CARD_ArrSaveRequestVM
 * lines, and JFLSubmitList wraps a list of JFLSubmit entries.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class SRS_JOB_CARD_CREATIONRequestVM
    {
        public class SRS_LorryDetailRequestVM
        {
            public string LGNBRN { get; set; }
        }
        public class SRS_PickupSheetRequestVM
        {
            public string LGNBRN { get; set; }
            public string LRYNO { get; set; }
        }
        public class SRS_GroupRequestVM
        {
            public string TYP { get; set; }
            public string VEHNO { get; set; }
        }
        public class SRS_ITEMRequestVM
        {
            public string TYP { get; set; }
            public string GRPCD { get; set; }
        }
        public class SRS_GET_RATERequestVM
        {
            public string TYP { get; set; }
            public string ITMCD { get; set; }
        }
        public class SRS_JOB_CARD_SaveRequestVM
        {
            public string LGNBRN { get; set; }
            public string LRYNO { get; set; }
            /// <summary>
            /// DIV and VKM are integers that default to zero when omitted; VKM cannot hold a
            /// fractional reading.
            /// </summary>
            public int DIV { get; set; }
            public string PKPS_NO { get; set; }
            public string JOBDT { get; set; }
            public string DRVRNM { get; set; }
            public string VMAKE { get; set; }
            public string VCHASNO { get; set; }
            public string VENGNO { get; set; }
            public int VKM { get; set; }
            public string USER { get; set; }
            public string VTYPE { get; set; }
            public string SUPCODE { get; set; }
            public string SUPNAME { get; set; }
            public string JOBTYP { get; set; }
            /// <summary>
            /// Null unless set; nothing in these types checks that SRNO values in the lines are
            /// unique.
            /// </summary>
            public List<SRS_JOB_CARD_ArrSaveRequestVM> sRS_JOB_CARD_ArrSaveRequestVMs { get; set; }
        }
        public class SRS_JOB_CARD_ArrSaveRequestVM
        {
            public string JOBGRP { get; set; }
            public string ITMCD { get; set; }
            public string ITMDES { get; set; }
            /// <summary>
            /// STDATE, STTIME and ESTTIME are strings, so their format is not checked at this
            /// layer.
            /// </summary>
            public string STDATE { get; set; }
            public string STTIME { get; set; }
            public double ESTAMT { get; set; }
            public double PROPAMT { get; set; }
            public string ESTTIME { get; set; }
            public int SRNO { get; set; }
            /// <summary>
            /// QTY is a double here, unlike the integer QTY in SRSInvAppD, so fractional quantities
            /// pass through.
            /// </summary>
            public double QTY { get; set; }
            public double RATEVAL { get; set; }
            public double REVRATE { get; set; }
            public double LABRATE { get; set; }
            public double GST { get; set; }
        }
        public class JFLLoryy
        {
            public string BRNCD { get; set; }
            public string DIVCD { get; set; }
        }
        public class JFLShow
        {
            public string BRNCD { get; set; }
            public string LRYNO { get; set; }
        }
        /// <summary>
        /// Wraps JFLSubmit entries so a batch can be sent as one object; the list is null when not
        /// supplied.
        /// </summary>
        public class JFLSubmitList
        {
            public List<JFLSubmit> jFLSubmits { get; set; }
        }
        public class JFLSubmit
        {
            public string JOBBRN { get; set; }
            public string JOBCD { get; set; }
            public string JOBDT { get; set; }
        }
    }
}
