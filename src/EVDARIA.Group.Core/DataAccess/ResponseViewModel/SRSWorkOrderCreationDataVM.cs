/*
 * Collects the SRSWorkOrderCreation result shapes, mixing list envelopes with single-value
 * results. SWOCBatteryData and SWOCSaveDataList carry an ErrorModelcs beside scalar properties and
 * no list, while SWOCLorryDataList and SWOCTyreDataList each hold several independent lists of
 * different row types. Numeric properties such as BAT_NO, TOTAMT and BATVLT are value types, so
 * they read 0 when never set and a reader cannot tell that apart from a real 0.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class SRSWorkOrderCreationDataVM
    {
        public class SWOCBatteryData
        {
            public ErrorModelcs Error { get; set; }
            public int BAT_NO { get; set; }
        }
        /// <summary>
        /// SRNO is a string, so ordering by it compares text, and "10" sorts before "9".
        /// </summary>
        public class SWOCItemData
        {
            public string SRNO { get; set; }
            public string ITMCD { get; set; }
            public string ITMNM { get; set; }
        }
        public class SWOCItemDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SWOCItemData> sWOCItemDatas { get; set; }
        }
        public class SWOCJobData
        {
            public string JOBCD { get; set; }
            public string JOBNM { get; set; }
        }
        public class SWOCJobDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SWOCJobData> sWOCJobDatas { get; set; }
        }
        public class SWOCLorryMData
        {
            public string MECCD { get; set; }
            public string MECNAME { get; set; }
        }
        public class SWOCLorryVData
        {
            public string LRYNO { get; set; }
            public string MODEL { get; set; }
        }
        public class SWOCLorrySData
        {
            public string SUPCD { get; set; }
            public string SUPNM { get; set; }
        }
        /// <summary>
        /// Holds three unrelated lists of MECCD/MECNAME, LRYNO/MODEL and SUPCD/SUPNM rows, and
        /// their lengths need not match.
        /// </summary>
        public class SWOCLorryDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SWOCLorryMData> sWOCLorryMDatas { get; set; }
            public List<SWOCLorryVData> sWOCLorryVDatas { get; set; }
            public List<SWOCLorrySData> sWOCLorrySDatas { get; set; }
        }
        public class SWOCTyreBRNData
        {
            public string TYRBRND { get; set; }
        }
        public class SWOCTyreMDLData
        {
            public string TYRMDL { get; set; }
        }
        public class SWOCTyreTYPData
        {
            public string TYRTYP { get; set; }
        }
        /// <summary>
        /// AMT is a string per row while the envelope's TOTAMT is a double, and nothing here keeps
        /// TOTAMT equal to the sum of the parsed AMT values.
        /// </summary>
        public class SWOCTyreDTLData
        {
            public string ITMCD { get; set; }
            public string ITMNM { get; set; }
            public string AMT { get; set; }
        }
        public class SWOCTyreDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SWOCTyreBRNData> sWOCTyreBRNDatas { get; set; }
            public List<SWOCTyreMDLData> sWOCTyreMDLDatas { get; set; }
            public List<SWOCTyreTYPData> sWOCTyreTYPDatas { get; set; }
            public List<SWOCTyreDTLData> sWOCTyreDTLDatas { get; set; }
            /// <summary>
            /// Stored as a double, so compare it with a tolerance rather than ==, since 0.1 + 0.2
            /// evaluates to 0.30000000000000004.
            /// </summary>
            public double TOTAMT { get; set; }
        }
        public class SWOCVendorData
        {
            public string VNDCD { get; set; }
            public string VNDNM { get; set; }
        }
        public class SWOCVendorDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SWOCVendorData> sWOCVendorDatas { get; set; }
            /// <summary>
            /// V_ADD is a single string beside the vendor list, not one value per vendor row.
            /// </summary>
            public string V_ADD { get; set; }
        }
        /// <summary>
        /// Despite the List suffix this type holds no list: only an error, a PKPS_NO string and a
        /// BATVLT double that reads 0.0 when unset.
        /// </summary>
        public class SWOCSaveDataList
        {
            public ErrorModelcs Error { get; set; }
            public string PKPS_NO { get; set; }
            public double BATVLT { get; set; }
        }
    }
}
