/*
 * Request body carrying one string, REGN, which stays null when not supplied.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppControlling
    {
        public string REGN { get; set; }
    }
}
