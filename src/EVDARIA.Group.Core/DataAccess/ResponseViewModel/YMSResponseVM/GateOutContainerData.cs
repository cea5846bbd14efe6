/*
 * Holds one row of two strings, CONTAINER_NO and VEH_NO, each null until set.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.YMSResponseVM
{
    public class GateOutContainerData
    {
        public string CONTAINER_NO { get; set; }
        public string VEH_NO { get; set; }
    }
}
