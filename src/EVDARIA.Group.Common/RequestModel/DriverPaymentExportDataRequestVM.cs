/*
 * Pairs RegionCode and AcntrCode strings, each null until a caller sets it.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverPaymentExportDataRequestVM
    {
        public string RegionCode { get; set; }
        public string AcntrCode { get; set; }
    }
}
