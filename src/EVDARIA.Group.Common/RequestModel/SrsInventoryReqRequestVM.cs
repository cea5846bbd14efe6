/*
 * Nests the request shapes for an inventory requisition flow in a container with no members of its
 * own. Lookup shapes carry keys such as ACNTRCD, FUELBRN, BRNCD and TYP, while
 * SrsInventoryReqSaveList holds the save header together with a list of SrsInventoryReqSave item
 * lines.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class SrsInventoryReqRequestVM
    {
        public class SrsInventoryReqBranches
        {
            public string ACNTRCD { get; set; }
        }
        public class SrsInventoryReqFuelBRN
        {
            public string FUELBRN { get; set; }
        }
        /// <summary>
        /// VRATE and MINRATE are doubles that default to zero, so an omitted value is
        /// indistinguishable from zero.
        /// </summary>
        public class SrsInventoryReqGrid
        {
            public string TYP { get; set; }
            public double VRATE { get; set; }
            public double MINRATE { get; set; }
        }
        public class SrsInventoryReqRefNo
        {
            public string BRNCD { get; set; }
            public string DTYP { get; set; }
        }
        public class SrsInventoryReqSuppCode
        {
            public string TYP { get; set; }
            public string BRNCD { get; set; }
        }
        public class SrsInventoryReqTYREALLOWQTY
        {
            public string BRNCD { get; set; }
        }
        public class SrsInventoryReqSave
        {
            public string ITMCD { get; set; }
            public string ITMDES { get; set; }
            public string ACCD { get; set; }
            public double RATE { get; set; }
            public double MINRATE { get; set; }
            public string STATUS { get; set; }
            /// <summary>
            /// reqQty is a double, so fractional requested quantities are accepted.
            /// </summary>
            public double reqQty { get; set; }
        }
        public class SrsInventoryReqSaveList
        {
            /// <summary>
            /// Null unless set; TOTAMT below is sent separately and is not computed here from these
            /// lines.
            /// </summary>
            public List<SrsInventoryReqSave> srsInventoryReqSaves { get; set; }
            public string LGNBRN { get; set; }
            public string BRNCD { get; set; }
            public string REFID { get; set; }
            public string TYP { get; set; }
            public string USER { get; set; }
            public string COSTCD { get; set; }
            public string NARR { get; set; }
            public string INDNO { get; set; }
            public double TOTAMT { get; set; }
            public string VENDRNM { get; set; }
        }
    }
}
