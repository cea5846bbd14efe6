/*
 * One row of three strings, TCS_LHC_NO, TCS_LHC_BRN and TCS_LHC_DT, each null by default.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSLHCVM
{
    public class TCSLHC
    {
        public string TCS_LHC_NO { get; set; }
        public string TCS_LHC_BRN { get; set; }
        public string TCS_LHC_DT { get; set; }
    }
}
