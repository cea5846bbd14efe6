/*
 * One row pairing CNORPAN with KAMNAME, both held as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillKamDetailsVM
{
    public class EwayBillKamDetails
    {
        public string CNORPAN { get; set; }
        public string KAMNAME { get; set; }
    }
}
