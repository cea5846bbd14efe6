/*
 * Sends one header with an int ACYR and two child lists: PISCreateReceiptSaveData rows with a
 * double V_CHQ_AMT, and PISCreateReceiptSaveRData rows with an int V_SRNO. Both lists are null
 * unless assigned, and nothing here links the rows of one list to the other.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.PISCreateReceiptRequestVM
{
    public class PISCreateReceiptSaveList
    {
        public string V_ACNTR { get; set; }
        public int ACYR { get; set; }
        public string V_MRBRN { get; set; }
        public string V_MRNO { get; set; }
        public string V_MRDT { get; set; }
        public string LGNUSR { get; set; }
        public string LGNBRN { get; set; }
        public List<PISCreateReceiptSaveData> pISCreateReceiptSaveDatas { get; set; }
        public List<PISCreateReceiptSaveRData> pISCreateReceiptSaveRDatas { get; set; }
    }

    public class PISCreateReceiptSaveData
    {
        public string V_PAYSLIP { get; set; }
        public string V_PAYSLIP_DT { get; set; }
        /// <summary>
        /// V_CHQ_AMT defaults to zero, so an omitted amount reads as 0.
        /// </summary>
        public double V_CHQ_AMT { get; set; }
    }

    public class PISCreateReceiptSaveRData
    {
        public string V_RFID { get; set; }
        public string V_RFDT { get; set; }
        public int V_SRNO { get; set; }
    }
}
