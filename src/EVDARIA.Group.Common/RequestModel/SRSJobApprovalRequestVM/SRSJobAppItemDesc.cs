/*
 * Request body with one string, JOBGRP, null when not supplied.
 */
namespace EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM
{
    public class SRSJobAppItemDesc
    {
        public string JOBGRP { get; set; }
    }
}
