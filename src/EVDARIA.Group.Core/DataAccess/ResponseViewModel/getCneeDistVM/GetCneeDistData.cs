/*
 * Returns one DISTANCE value as a string beside an ErrorModelcs, so no numeric type or unit is
 * enforced.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.getCneeDistVM
{
    public class GetCneeDistData
    {
        public ErrorModelcs Error { get; set; }
        public string DISTANCE { get; set; }
    }
}
