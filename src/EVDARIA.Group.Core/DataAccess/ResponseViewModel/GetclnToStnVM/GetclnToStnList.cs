/*
 * Wraps GetclnToStn rows with an ErrorModelcs; the list stays null until something assigns it.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetclnToStnVM
{
    public class GetclnToStnList
    {
        public ErrorModelcs Error { get; set; }
        public List<GetclnToStn> getclnToStns { get; set; }
    }
}
