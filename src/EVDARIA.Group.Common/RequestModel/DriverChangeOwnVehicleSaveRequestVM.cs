/*
 * Carries one save as document, region, Acntr, fleet, cleaner, driver and login fields.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class DriverChangeOwnVehicleSaveRequestVM
    {
        /// <summary>
        /// Drv2 is a string, while Drv1, Drvcd1 and Drvcd2 are doubles that read 0 when unset.
        /// </summary>
        public string Drv2 { get; set; }
        public double Drvcd1 { get; set; }
        public double Drvcd2 { get; set; }
        public string Doctyp { get; set; }
        public string Docno { get; set; }
        public string Docdt { get; set; }
        public string Region { get; set; }
        public string Acntr { get; set; }
        public double Fltno { get; set; }
        public string FltBrn { get; set; }
        public string Cleaner { get; set; }
        public double Drv1 { get; set; }
        public string LoginUser { get; set; }
    }
}
