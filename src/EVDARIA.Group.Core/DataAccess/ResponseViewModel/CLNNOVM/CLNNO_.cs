/*
 * Row holding one CLNNO string.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.CLNNOVM
{
    public class CLNNO_
    {
        public string CLNNO { get; set; }
    }
}
