/*
 * Models one save as header fields shared by the batch, such as PayMode, bank and cheque details,
 * plus a list of DriverPaymentSaveData rows, each with a RefId, a double VoucherNo and a
 * VoucherDate string.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverPaymentSaveDataRequestVM
    {
        public string TransType { get; set; }
        public string ChqNo { get; set; }
        public string Brn { get; set; }
        public string LoginUser { get; set; }
        public string PayMode { get; set; }
        public string BankCode { get; set; }
        public string BankAcNo { get; set; }
        public string ChqDate { get; set; }
        /// <summary>
        /// Null until it is assigned, so a foreach over it throws; an empty list carries no rows.
        /// </summary>
        public List<DriverPaymentSaveData> driverPaymentSaveDatas { get; set; }
    }

    public class DriverPaymentSaveData
    {
        public string RefId { get; set; }
        public double VoucherNo { get; set; }
        public string VoucherDate { get; set; }
    }
}
