/*
 * Carries a surveyor save as seven strings: audit user, particular, serial number, container
 * health, IMAGE_UPLOAD, SIX_SIDE_VALIDATION and surveyor.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel
{
    public class YMSGateInSurveyorSaveReq
    {
        public string AUD_USER { get; set; }
        public string DESC_PARTICULAR { get; set; }
        public string SERIAL_NO { get; set; }
        public string CONTAINER_HEALTH { get; set; }
        public string IMAGE_UPLOAD { get; set; }
        public string SIX_SIDE_VALIDATION { get; set; }
        public string SURVEYOR { get; set; }
    }
}
