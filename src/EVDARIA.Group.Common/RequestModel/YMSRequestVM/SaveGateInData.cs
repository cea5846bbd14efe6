/*
 * Request body for saving a gate-in. The scalar fields describe one movement (product, user,
 * from/to location, vehicle, load, weight and quantity), and containerListSaveData carries the
 * ContainerListSaveData rows that go with it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.YMSRequestVM
{
    public class SaveGateInData
    {
        public string DivisionCode { get; set; }
        public string LoginBranch { get; set; }
        public string ProductCode { get; set; }
        public string UserCode { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        public string V_TYPE { get; set; }
        /// <summary>
        /// Defaults to null rather than an empty list, so code that walks it must handle a missing
        /// list as well as an empty one.
        /// </summary>
        public List<ContainerListSaveData> containerListSaveData { get; set; }
        public string VehicleNo { get; set; }
        public string LoadType { get; set; }
        public string TransCode { get; set; }
        /// <summary>
        /// Weight, QTY and UserTransDate are text, and nothing here parses them, so their formats
        /// are whatever the caller sends.
        /// </summary>
        public string Weight { get; set; }
        public string DriverDl { get; set; }
        public string ProductStatus { get; set; }
        public string QTY { get; set; }
        public string UserTransDate { get; set; }
    }
}
