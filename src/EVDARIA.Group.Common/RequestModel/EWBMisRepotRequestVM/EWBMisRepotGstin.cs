/*
 * Pairs COMCD and DIVCD as ints, each 0 when left unset.
 */
namespace EVDARIA.Group.Common.RequestModel.EWBMisRepotRequestVM
{
    public class EWBMisRepotGstin
    {
        public int COMCD { get; set; }
        public int DIVCD { get; set; }
    }
}
