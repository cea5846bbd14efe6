/*
 * EWayBill carries one EwayBillData record, not a list, beside an ErrorModelcs slot; that record
 * stays null until assigned.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class EWayBillVM
    {
        public class EWayBill
        {
            public ErrorModelcs Error { get; set; }
            public EwayBillData EWayBillDtl { get; set; }
        }

        public class EwayBillData
        {
            public string EWBNO { get; set; }
            public string EWBDT { get; set; }
        }
    }
}
