/*
 * Holds from and to dates and a registration number, all as strings, so the dates arrive as text.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class VehicleIdlingAbnormalityApprovalGpsDataRequestVM
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string RegistrationNo { get; set; }
    }
}
