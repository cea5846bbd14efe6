/*
 * Wraps CreditPolicyOSData rows with an ErrorModelcs slot; the list property reuses its element
 * type's name, which C# allows.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditPolicyOS
{
    public class CreditPolicyOSList
    {
        public ErrorModelcs Error { get; set; }
        public List<CreditPolicyOSData> CreditPolicyOSData { get; set; }
    }
}
