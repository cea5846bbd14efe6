/*
 * Returns GetCNSCLNDtl rows with an ErrorModelcs; the list starts null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetCNSCLNDtlVM
{
    public class GetCNSCLNDtlList
    {
        public ErrorModelcs Error { get; set; }
        public List<GetCNSCLNDtl> getCNSCLNDtls { get; set; }
    }
}
