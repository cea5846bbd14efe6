/*
 * Groups two nested types under OBLItemMasterDtWagesVM, which has no members of its own: a row of
 * GCD, ICD and DESC strings, and a list envelope that adds an ErrorModelcs.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class OBLItemMasterDtWagesVM
    {
        public class OBLItemMasterDtWages
        {
            public string GCD { get; set; }
            public string ICD { get; set; }
            public string DESC { get; set; }
        }

        public class OBLItemMasterDtWagesList
        {
            public ErrorModelcs Error { get; set; }
            public List<OBLItemMasterDtWages> oBLItemMasterDtWages { get; set; }
        }
    }
}
