/*
 * Gathers every value for one save into a single flat object, mostly strings, with VOYNO, AMT and
 * V_LOSSAMT as doubles. Dates such as V_CNSDT, VALID_FRM, VALID_TO and RECOV_DATE are plain text,
 * so nothing here parses or checks them, and the three doubles read 0 when unset.
 */
namespace EVDARIA.Group.Common.RequestModel.CapaReportRequestVM
{
    public class CapaReportSaveRequestVM
    {
        public string DivisionCode { get; set; }
        public string V_LGNBRN { get; set; }
        public string V_CNSNO { get; set; }
        public string V_CNSBRN { get; set; }
        public string V_CNSDT { get; set; }
        /// <summary>
        /// BS1 to BS5 and RC1 to RC6 are separate numbered strings, not lists, so a sixth BS would
        /// need a new property.
        /// </summary>
        public string BS1 { get; set; }
        public string BS2 { get; set; }
        public string BS3 { get; set; }
        public string BS4 { get; set; }
        public string BS5 { get; set; }
        public string RC1 { get; set; }
        public string RC2 { get; set; }
        public string RC3 { get; set; }
        public string RC4 { get; set; }
        public string RC5 { get; set; }
        public string RC6 { get; set; }
        public string VALID_FRM { get; set; }
        public string VALID_TO { get; set; }
        public string INCI_DTL { get; set; }
        public string LIAB_PRSN { get; set; }
        public double VOYNO { get; set; }
        public string RECOV_DATE { get; set; }
        public double AMT { get; set; }
        public string NONDLY { get; set; }
        public string CR_ACTION { get; set; }
        public string V_CNSTO { get; set; }
        public double V_LOSSAMT { get; set; }
        public string V_CNEE { get; set; }
        public string V_CNOR { get; set; }
    }
}
