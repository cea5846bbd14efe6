/*
 * Holds one row of two strings, CONTAINER_NO and YARD_CODE, each null until set.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.YMSResponseVM
{
    public class GateInContainerData
    {
        public string CONTAINER_NO { get; set; }
        public string YARD_CODE { get; set; }
    }
}
