/*
 * Holds a single ToDate string, null until set and never parsed here.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class FrmAccountLiabilityLhcRequestVM
    {
        public string ToDate { get; set; }
    }
}
