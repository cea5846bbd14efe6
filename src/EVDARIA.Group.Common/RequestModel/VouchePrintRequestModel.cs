/*
 * Groups eight request types in one namespace: VouchePrintRequestModel_GetVoudata,
 * Itc_Register_dataprocess and six Schedule_print types. ACYRCD is an int in
 * VouchePrintRequestModel_GetVoudata but a string in Schedule_print_excel and
 * Schedule_print_gstin, so the same code is typed differently depending on the shape. FDATE and
 * TDATE are strings throughout.
 */
namespace EVDARIA.Group.Common.RequestModel.VouchePrintRequestModel
{
    public class VouchePrintRequestModel_GetVoudata
    {
        public int ACYRCD { get; set; }
        public string BRNCD { get; set; }
        public string VOUTYP { get; set; }
        public string FDATE { get; set; }
        public string TDATE { get; set; }
        public string APPFLG { get; set; }
    }

    public class Itc_Register_dataprocess
    {
        public string RDRRCM { get; set; }
        public string YEARCODE { get; set; }
        public string FDATE { get; set; }
        public string TDATE { get; set; }
    }

    /// <summary>
    /// Schedule_print_getData has no fields.
    /// </summary>
    public class Schedule_print_getData
    {
    }

    public class Schedule_print_pageload
    {
        public string BRNTYP { get; set; }
        public string DIVCD { get; set; }
    }

    public class Schedule_print_acenter
    {
        public string RGNCD { get; set; }
    }

    public class Schedule_print_brndata
    {
        public string DIVCD { get; set; }
        public string RGNCD { get; set; }
    }

    public class Schedule_print_excel
    {
        public string ACYRCD { get; set; }
        public string DIVCD { get; set; }
        public string TDATE { get; set; }
        public string RGNCD { get; set; }
        public string ACNTRCD { get; set; }
        public string GSTIN { get; set; }
    }

    /// <summary>
    /// Schedule_print_gstin has the fields of Schedule_print_excel plus BRNCD, and it names its
    /// GSTIN field GSTINNO.
    /// </summary>
    public class Schedule_print_gstin
    {
        public string ACYRCD { get; set; }
        public string DIVCD { get; set; }
        public string BRNCD { get; set; }
        public string TDATE { get; set; }
        public string RGNCD { get; set; }
        public string ACNTRCD { get; set; }
        public string GSTINNO { get; set; }
    }
}
