/*
 * Holds one FltNo string; unlike Fltno on the save request, it is kept as text.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverChangeOwnVehicleFltNoRequestVM
    {
        public string FltNo { get; set; }
    }
}
