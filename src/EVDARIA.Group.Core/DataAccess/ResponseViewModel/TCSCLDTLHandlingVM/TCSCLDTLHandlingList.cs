/*
 * Carries only a list of TCSCLDTLHandling rows, null until assigned, and no Error property.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLHandlingVM
{
    public class TCSCLDTLHandlingList
    {
        public List<TCSCLDTLHandling> tCSCLDTLHandlings { get; set; }
    }
}
