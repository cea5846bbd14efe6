/*
 * Pairs an ErrorModelcs with TCSCLCnsDtl rows; neither property is initialized here.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLCnsDtlVM
{
    public class TCSCLCnsDtlList
    {
        public ErrorModelcs Error { get; set; }
        public List<TCSCLCnsDtl> tCSCLCnsDtls { get; set; }
    }
}
