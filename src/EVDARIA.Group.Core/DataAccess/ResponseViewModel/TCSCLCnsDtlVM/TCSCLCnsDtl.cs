/*
 * Holds one CNSNO/CNSDT pair, both strings that default to null.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLCnsDtlVM
{
    public class TCSCLCnsDtl
    {
        public string CNSNO { get; set; }
        public string CNSDT { get; set; }
    }
}
