/*
 * Defines two independent result shapes under one outer class. The account envelope carries two
 * separate lists of different row types, ACNTRCD/ACNTRNM and BRNCD/BRNNM, while the document
 * envelope carries DOCNO/DOCDT rows. Every value is a string, so DOCDT stays text that callers
 * must parse themselves.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class PISCreateReceiptDataVM
    {
        public class PISCreateReceiptAcntrPData
        {
            public string ACNTRCD { get; set; }
            public string ACNTRNM { get; set; }
        }

        public class PISCreateReceiptAcntrRData
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }

        /// <summary>
        /// The two lists are not tied by index: each can be null or any length independently of the
        /// other.
        /// </summary>
        public class PISCreateReceiptAcntrDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<PISCreateReceiptAcntrPData> pISCreateReceiptAcntrPDatas { get; set; }
            public List<PISCreateReceiptAcntrRData> pISCreateReceiptAcntrRDatas { get; set; }
        }

        public class PISCreateReceiptDocData
        {
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }

        public class PISCreateReceiptDocDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<PISCreateReceiptDocData> pISCreateReceiptDocDatas { get; set; }
        }
    }
}
