/*
 * One row of three strings, BKG_BRN, DLY_BRN and TRDAYS, all null until set.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.TRDAYVM
{
    public class TransitDays
    {
        public string BKG_BRN { get; set; }
        public string DLY_BRN { get; set; }
        public string TRDAYS { get; set; }
    }
}
