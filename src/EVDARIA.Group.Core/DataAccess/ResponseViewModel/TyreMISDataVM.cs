/*
 * Collects, as nested types of one class with no members of its own, nine row types and seven list
 * types; each list type pairs an ErrorModelcs with one or more lists of those rows.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TyreMISDataVM
    {
        /// <summary>
        /// TyreMISaveVehData, TyreMISExport3Data, TyreMISNonScanData and TyreMISOthVehData all hold
        /// VEHNO and TYRNO strings but are distinct types, so a list of one cannot be assigned to
        /// another's property.
        /// </summary>
        public class TyreMISaveVehData
        {
            public string VEHNO { get; set; }
            public string TYRNO { get; set; }
        }

        /// <summary>
        /// The three export row types form a chain of string pairs: RGNCD with BRNCD, BRNCD with
        /// VEHNO, and VEHNO with TYRNO.
        /// </summary>
        public class TyreMISExport1Data
        {
            public string RGNCD { get; set; }
            public string BRNCD { get; set; }
        }

        public class TyreMISExport2Data
        {
            public string BRNCD { get; set; }
            public string VEHNO { get; set; }
        }

        public class TyreMISExport3Data
        {
            public string VEHNO { get; set; }
            public string TYRNO { get; set; }
        }

        /// <summary>
        /// TyreMISFleetData and TyreMISProcessData share the FLTNO/VEHNO shape; TyreMISBtnData
        /// swaps FLTNO for FLTBRN.
        /// </summary>
        public class TyreMISFleetData
        {
            public string FLTNO { get; set; }
            public string VEHNO { get; set; }
        }

        public class TyreMISNonScanData
        {
            public string VEHNO { get; set; }
            public string TYRNO { get; set; }
        }

        public class TyreMISOthVehData
        {
            public string VEHNO { get; set; }
            public string TYRNO { get; set; }
        }

        public class TyreMISProcessData
        {
            public string FLTNO { get; set; }
            public string VEHNO { get; set; }
        }

        public class TyreMISBtnData
        {
            public string FLTBRN { get; set; }
            public string VEHNO { get; set; }
        }

        /// <summary>
        /// Each single-list type leaves its list null until assigned, so readers must check it
        /// before iterating.
        /// </summary>
        public class TyreMISaveVehDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<TyreMISaveVehData> tyreMISaveVehDatas { get; set; }
        }

        /// <summary>
        /// This is the only list type with more than one list; its three export lists are
        /// independent, so each may be null regardless of the others.
        /// </summary>
        public class TyreMISExportDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<TyreMISExport1Data> tyreMISExport1Datas { get; set; }
            public List<TyreMISExport2Data> tyreMISExport2Datas { get; set; }
            public List<TyreMISExport3Data> tyreMISExport3Datas { get; set; }
        }

        public class TyreMISFleetDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<TyreMISFleetData> tyreMISFleetDatas { get; set; }
        }

        public class TyreMISNonScanDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<TyreMISNonScanData> tyreMISNonScanDatas { get; set; }
        }

        public class TyreMISOthVehDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<TyreMISOthVehData> tyreMISOthVehDatas { get; set; }
        }

        public class TyreMISProcessDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<TyreMISProcessData> tyreMISProcessDatas { get; set; }
        }

        public class TyreMISBtnDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<TyreMISBtnData> tyreMISBtnDatas { get; set; }
        }
    }
}
