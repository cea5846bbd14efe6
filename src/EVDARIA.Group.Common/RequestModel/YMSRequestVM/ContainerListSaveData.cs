/*
 * Holds a container number, an invoice number, an invoice date and a seal as four strings.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSRequestVM
{
    public class ContainerListSaveData
    {
        public string ContainerNo { get; set; }
        public string InvoiceNo { get; set; }
        public string InvoiceDate { get; set; }
        public string Seal { get; set; }
    }
}
