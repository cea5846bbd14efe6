/*
 * Holds only a TCSCLDTLDDL list, null until assigned; there is no Error property.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDDLYVM
{
    public class TCSCLDTLDDLList
    {
        public List<TCSCLDTLDDL> tCSCLDTLDDLs { get; set; }
    }
}
