/*
 * One row pairing the string COLCNSNO with a double COLCNSAMT that defaults to 0.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDCOLVM
{
    public class TCSCLDCOL
    {
        public string COLCNSNO { get; set; }
        public double COLCNSAMT { get; set; }
    }
}
