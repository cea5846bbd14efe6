/*
 * Collects the SrsInventoryReq result shapes. Four pairs follow the row-plus-envelope pattern,
 * while SrsInventoryReqRefNoDataList, SrsInventoryReqTYREALLOWQTYDataList and
 * SrsInventoryReqSaveList1 hold scalars beside the ErrorModelcs despite their names. Integer
 * properties default to 0 and strings to null when not assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class SrsInventoryReqDataVM
    {
        public class SrsInventoryReqBranchData
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        public class SrsInventoryReqBranchDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SrsInventoryReqBranchData> srsInventoryReqBranchDatas { get; set; }
        }
        /// <summary>
        /// Uses FUELBRN where the branch row uses BRNCD, so the two row types cannot share mapping
        /// code keyed on property names.
        /// </summary>
        public class SrsInventoryReqFuelBRNData
        {
            public string FUELBRN { get; set; }
            public string BRNNM { get; set; }
        }
        public class SrsInventoryReqFuelBRNDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SrsInventoryReqFuelBRNData> srsInventoryReqFuelBRNDatas { get; set; }
        }
        /// <summary>
        /// RATE stays a string per row and must be parsed before any arithmetic.
        /// </summary>
        public class SrsInventoryReqGridData
        {
            public string ITMCD { get; set; }
            public string ITMDES { get; set; }
            public string RATE { get; set; }
        }
        public class SrsInventoryReqGridDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SrsInventoryReqGridData> srsInventoryReqGridDatas { get; set; }
        }
        /// <summary>
        /// UPDNO is an int, so an unset value reads as 0.
        /// </summary>
        public class SrsInventoryReqRefNoDataList
        {
            public ErrorModelcs Error { get; set; }
            public int UPDNO { get; set; }
        }
        public class SrsInventoryReqSuppCodeData
        {
            public string SUPPCD { get; set; }
            public string SUPPNM { get; set; }
        }
        public class SrsInventoryReqSuppCodeDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SrsInventoryReqSuppCodeData> srsInventoryReqSuppCodeDatas { get; set; }
        }
        /// <summary>
        /// TOTQTY and TYREQTY are two separate ints that nothing here relates, and both read 0 when
        /// unset.
        /// </summary>
        public class SrsInventoryReqTYREALLOWQTYDataList
        {
            public ErrorModelcs Error { get; set; }
            public int TOTQTY { get; set; }
            public int TYREQTY { get; set; }
        }
        public class SrsInventoryReqSaveList1
        {
            public ErrorModelcs Error { get; set; }
            public string MSG1 { get; set; }
            public string MSG2 { get; set; }
        }
    }
}
