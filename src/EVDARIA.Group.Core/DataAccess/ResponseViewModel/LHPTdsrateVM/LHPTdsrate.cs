/*
 * Unlike most rows here, both values are doubles and default to 0.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.LHPTdsrateVM
{
    public class LHPTdsrate
    {
        public double TDSRATE { get; set; }
        public double TDSAMT { get; set; }
    }
}
