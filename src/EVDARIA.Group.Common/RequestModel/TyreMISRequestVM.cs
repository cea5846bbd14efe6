/*
 * Groups seven request shapes as nested classes inside TyreMISRequestVM, which has no fields of
 * its own, so callers refer to them as, for example, TyreMISRequestVM.TyreMISaveVeh.
 * TyreMISaveVeh, TyreMISNonScan and TyreMISOthVeh share the same three fields, FLTBRN, VEHNO and
 * INSPECTDT. The export, process and button shapes carry RDOPT, region, user, date and branch
 * codes. Every field is a string, so INSPECTDT and UPTODT arrive as text.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class TyreMISRequestVM
    {
        public class TyreMISaveVeh
        {
            public string FLTBRN { get; set; }
            public string VEHNO { get; set; }
            public string INSPECTDT { get; set; }
        }

        public class TyreMISExport
        {
            public string RDOPT { get; set; }
            public string PUSER { get; set; }
            public string RGNCD { get; set; }
            public string UPTODT { get; set; }
            public string BRNCD { get; set; }
        }

        public class TyreMISFleetDetails
        {
            public string BRNCD { get; set; }
        }

        public class TyreMISNonScan
        {
            public string FLTBRN { get; set; }
            public string VEHNO { get; set; }
            public string INSPECTDT { get; set; }
        }

        public class TyreMISOthVeh
        {
            public string FLTBRN { get; set; }
            public string VEHNO { get; set; }
            public string INSPECTDT { get; set; }
        }

        /// <summary>
        /// TyreMISProcess has every field of TyreMISExport, plus LGNBRN and FLTNO.
        /// </summary>
        public class TyreMISProcess
        {
            public string RDOPT { get; set; }
            public string LGNBRN { get; set; }
            public string PUSER { get; set; }
            public string RGNCD { get; set; }
            public string FLTNO { get; set; }
            public string UPTODT { get; set; }
            public string BRNCD { get; set; }
        }

        /// <summary>
        /// TyreMISBtn uses FLTBRN and PBRN where the export and process shapes use BRNCD.
        /// </summary>
        public class TyreMISBtn
        {
            public string RDOPT { get; set; }
            public string RGNCD { get; set; }
            public string FLTBRN { get; set; }
            public string UPTODT { get; set; }
            public string PUSER { get; set; }
            public string PBRN { get; set; }
        }
    }
}
