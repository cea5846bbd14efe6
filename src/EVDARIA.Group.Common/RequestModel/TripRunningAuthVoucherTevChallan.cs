namespace EVDARIA.Group.Common.RequestModel
{
    /// <summary>A challan of a TEV save or of its template.</summary>
    public class TripRunningAuthVoucherTevChallan
    {
        public string FRMBRN { get; set; }
        public string TOBRN { get; set; }
        public string CLNNO { get; set; }
        public string CLNDT { get; set; }
        public string SHDLYDT { get; set; }
        public double WGT { get; set; }
    }
}
