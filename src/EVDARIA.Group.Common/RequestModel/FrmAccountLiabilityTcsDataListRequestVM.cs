/*
 * Holds a single CbsDate string, and the type does no date parsing or checking.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class FrmAccountLiabilityTcsDataListRequestVM
    {
        public string CbsDate { get; set; }
    }
}
