/*
 * Holds REFNO, REFBRN and REFDT for one row, all as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.InOUTDataVM
{
    public class InOUTData
    {
        public string REFNO { get; set; }
        public string REFBRN { get; set; }
        public string REFDT { get; set; }
    }
}
