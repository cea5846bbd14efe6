/*
 * One row pairing DOCNO with GOODS_CODE, both kept as strings.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.EwayBillGoodCodePassVM
{
    public class EwayBillGoodCodePass
    {
        public string DOCNO { get; set; }
        public string GOODS_CODE { get; set; }
    }
}
