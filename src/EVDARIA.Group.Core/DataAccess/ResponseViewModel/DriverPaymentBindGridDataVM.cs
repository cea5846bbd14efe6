/*
 * Grid rows of RFID, VOUNO and VOUDT, all strings so the date is not parsed here, returned in a
 * list beside an ErrorModelcs slot.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.DriverPaymentBindGridDataVM
{
    public class DriverPaymentBindGridData
    {
        public string RFID { get; set; }
        public string VOUNO { get; set; }
        public string VOUDT { get; set; }
    }

    public class DriverPaymentBindGridDataList
    {
        public ErrorModelcs Error { get; set; }
        public List<DriverPaymentBindGridData> driverPaymentBindGridDatas { get; set; }
    }
}
