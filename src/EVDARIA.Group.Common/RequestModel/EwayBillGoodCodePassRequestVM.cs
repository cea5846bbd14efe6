/*
 * Holds a single DocumentNo string, which is null until a caller sets it.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class EwayBillGoodCodePassRequestVM
    {
        public string DocumentNo { get; set; }
    }
}
