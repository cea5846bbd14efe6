/*
 * One TCSNO/TCSDT row, both strings; it has the same shape as TCSCLTcsNo.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDataVM
{
    public class TCSCLDTLData
    {
        public string TCSNO { get; set; }
        public string TCSDT { get; set; }
    }
}
