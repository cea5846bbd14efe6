/*
 * Carries one job assignment: division, job code, equipment, operator, job type, product, slot,
 * start and end times, remarks, and audit date and user. Every field is a string, so START_TIME
 * and END_TIME are text and their order is not checked here.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel
{
    public class YMSGateJobAsignSave
    {
        public string DivisionCode { get; set; }
        public string JOB_CODE { get; set; }
        public string EQUIPMENT_NO { get; set; }
        public string OPERATOR_ID { get; set; }
        public string JOB_TYPE { get; set; }
        public string PRODUCT_ID { get; set; }
        public string SLOT_NO { get; set; }
        public string START_TIME { get; set; }
        public string END_TIME { get; set; }
        public string REMARKS { get; set; }
        public string AUD_DATE { get; set; }
        public string AUD_USER { get; set; }
    }
}
