/*
 * Holds only a TCSCLDCOL list, null until assigned, with no error slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDCOLVM
{
    public class TCSCLDCOLLList
    {
        public List<TCSCLDCOL> tCSCLDCOLs { get; set; }
    }
}
