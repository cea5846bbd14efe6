/*
 * Returns LHPTdsrate rows with an ErrorModelcs; the list itself starts null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.LHPTdsrateVM
{
    public class LHPTdsrateList
    {
        public ErrorModelcs Error { get; set; }
        public List<LHPTdsrate> lHPTdsrates { get; set; }
    }
}
