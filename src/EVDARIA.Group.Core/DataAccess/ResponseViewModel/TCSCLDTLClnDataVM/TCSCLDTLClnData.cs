/*
 * One CLNNO/CLNDT row; both are plain strings, null until set.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLClnDataVM
{
    public class TCSCLDTLClnData
    {
        public string CLNNO { get; set; }
        public string CLNDT { get; set; }
    }
}
