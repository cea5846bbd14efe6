/*
 * One row: DLYCNSNO as a string, DLYCNSAMT as a double defaulting to 0.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDDLYVM
{
    public class TCSCLDTLDDL
    {
        public string DLYCNSNO { get; set; }
        public double DLYCNSAMT { get; set; }
    }
}
