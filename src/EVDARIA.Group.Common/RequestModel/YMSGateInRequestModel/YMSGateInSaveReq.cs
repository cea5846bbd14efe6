/*
 * Carries one gate-in save as 25 string fields. They cover the audit branch and user, document
 * path, container status, number, type and size, gate time, location type, customer, yard, sender,
 * driver, transporter, seal, invoice, service, commodity, weight, vehicle and transaction type.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel
{
    public class YMSGateInSaveReq
    {
        public string AUD_BRANCH { get; set; }
        public string AUD_USER { get; set; }
        public string DOCUMENT_PATH { get; set; }
        public string CONTAINER_STATUS { get; set; }
        public string GATE_TIME { get; set; }
        public string LOCATION_TYPE { get; set; }
        public string CUSTOMER_NAME { get; set; }
        public string BRN_YARD_CODE { get; set; }
        public string RECEIVED_FROM { get; set; }
        public string DRIVER_NAME { get; set; }
        public string TRANSPORTER_NAME { get; set; }
        public string TRANSPORTER_CODE { get; set; }
        public string SEAL_NO { get; set; }
        /// <summary>
        /// DECLARED_VALUE, WEIGHT, INVOICE_DATE and GATE_TIME are all strings, so amounts, weights
        /// and dates are not parsed or checked here.
        /// </summary>
        public string DECLARED_VALUE { get; set; }
        public string INVOICE_DATE { get; set; }
        public string INVOICE_NO { get; set; }
        public string SERVICE_TYPE { get; set; }
        public string COMMODITY_DESC { get; set; }
        public string COMMODITY_CODE { get; set; }
        public string WEIGHT { get; set; }
        public string VEHICLE_NO { get; set; }
        public string CONTAINER_TYPE { get; set; }
        public string CONTAINER_SIZE { get; set; }
        public string CONTAINER_NO { get; set; }
        public string TRANSACTION_TYPE { get; set; }
    }
}
