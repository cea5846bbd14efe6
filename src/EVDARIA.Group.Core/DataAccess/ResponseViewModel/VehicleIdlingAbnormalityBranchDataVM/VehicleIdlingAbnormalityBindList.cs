/*
 * Despite its name, holds a single row of two strings, ABNCD and ABNNM.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleIdlingAbnormalityBranchDataVM
{
    public class VehicleIdlingAbnormalityBindList
    {
        public string ABNCD { get; set; }
        public string ABNNM { get; set; }
    }
}
