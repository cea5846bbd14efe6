/*
 * Holds FromDate and ToDate as strings, and nothing here checks their order or format.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class FrmAccountLiabilityTdsOnRequestVM
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
