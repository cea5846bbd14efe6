/*
 * Its nested type carries ErrorModelcs and a single CBSDT string, not a list.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BillRegisterPrintingVM
    {
        public class BillRegisterPrintingCBSDtlList
        {
            public ErrorModelcs Error { get; set; }
            public string CBSDT { get; set; }
        }
    }
}
