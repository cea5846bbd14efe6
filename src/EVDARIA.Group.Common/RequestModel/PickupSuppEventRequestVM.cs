/*
 * Nests five request types in PickupSuppEventRequestVM, which has no members of its own and shares
 * its name with the enclosing namespace.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.PickupSuppEventRequestVM
{
    public class PickupSuppEventRequestVM
    {
        public class PickupSuppEventData
        {
            /// <summary>
            /// V_PCKNO is an int here but a double in PickupSuppEventSaveData, so the two types
            /// store the same-named field differently.
            /// </summary>
            public int V_PCKNO { get; set; }
            public string V_PCKDT { get; set; }
            public string V_PCKBRN { get; set; }
        }
        public class PickupSuppEventGetData
        {
            public string R_TYP { get; set; }
            public string V_FRMDT { get; set; }
            public string V_TODT { get; set; }
            public string V_BRN { get; set; }
            public string V_GCC { get; set; }
        }
        public class PickupSuppEventLoad
        {
            public string V_CCD { get; set; }
        }
        public class PickupSuppEventSaveList
        {
            public string LGNUSR { get; set; }
            /// <summary>
            /// LGNUSR is a single value given alongside the whole list, and the list is null unless
            /// assigned.
            /// </summary>
            public List<PickupSuppEventSaveData> pickupSuppEventSaveDatas { get; set; }
        }
        public class PickupSuppEventSaveData
        {
            public string V_SUPP_I { get; set; }
            public string V_SUPP_O { get; set; }
            public string V_PLAN_I { get; set; }
            public string V_PLAN_O { get; set; }
            public string V_BRN { get; set; }
            /// <summary>
            /// V_CCD is a double here, while PickupSuppEventLoad holds V_CCD as a string.
            /// </summary>
            public double V_CCD { get; set; }
            public double V_PCKNO { get; set; }
            public string V_PCKDT { get; set; }
            public string V_SUPCD { get; set; }
            public string V_REGIS { get; set; }
        }
    }
}
