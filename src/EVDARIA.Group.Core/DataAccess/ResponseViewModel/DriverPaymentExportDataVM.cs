/*
 * Export rows of RGNCD, ACNTRCD and VOUNO, all strings, returned as a list beside an ErrorModelcs
 * slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentExportDataVM
{
    public class DriverPaymentExportData
    {
        public string RGNCD { get; set; }
        public string ACNTRCD { get; set; }
        public string VOUNO { get; set; }
    }

    public class DriverPaymentExportDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<DriverPaymentExportData> driverPaymentExportDatas { get; set; }
    }
}
