/*
 * Pairs an ErrorModelcs with a single WhatsAppData record, not a list.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.WhatsAppCustData
{
    public class WhatsAppCustList
    {
        public ErrorModelcs Error { get; set; }
        public WhatsAppData WhatsAppData { get; set; }
    }
}
