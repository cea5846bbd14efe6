/*
 * Groups three pairs of row type and ErrorModelcs list envelope under one outer class with no
 * members. PickupSuppEventsData and PickupSuppEventShowData have identical PCKNO, PCKDT and PCKBRN
 * properties but are distinct types, so a list of one cannot be assigned to a property of the
 * other without copying each item.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class PickupSuppEventDataVM
    {
        public class PickupSuppEventsData
        {
            public string PCKNO { get; set; }
            public string PCKDT { get; set; }
            public string PCKBRN { get; set; }
        }
        public class PickupSuppEventsDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<PickupSuppEventsData> pickupSuppEventsDatas { get; set; }
        }
        public class PickupSuppEventShowData
        {
            public string PCKNO { get; set; }
            public string PCKDT { get; set; }
            public string PCKBRN { get; set; }
        }
        public class PickupSuppEventGetDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<PickupSuppEventShowData> pickupSuppEventShowDatas { get; set; }
        }
        /// <summary>
        /// The load rows carry CUSTCD/CUSTNM instead of the pickup properties of the other two row
        /// types.
        /// </summary>
        public class PickupSuppEventLoadData
        {
            public string CUSTCD { get; set; }
            public string CUSTNM { get; set; }
        }
        public class PickupSuppEventLoadDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<PickupSuppEventLoadData> pickupSuppEventLoadDatas { get; set; }
        }
    }
}
