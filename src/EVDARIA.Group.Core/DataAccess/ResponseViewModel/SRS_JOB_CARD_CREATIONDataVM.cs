/*
 * Collects the SRS_JOB_CARD_CREATION result shapes and two JFL lookups under one outer class with
 * no members. Most types pair a string-only row with an ErrorModelcs list envelope.
 * SRS_PickupSheetDataList instead bundles three independent lists with a PKPS_NO string and an int
 * V_KM, and SRS_JOB_CARD_SaveData holds only an error and PKPS_NO. Unset lists and strings are
 * null, and V_KM is 0.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class SRS_JOB_CARD_CREATIONDataVM
    {
        public class SRS_LorryDetailData
        {
            public string LRYNO { get; set; }
            public string VMAKE { get; set; }
        }
        public class SRS_LorryDetailDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRS_LorryDetailData> sRS_LorryDetailDatas { get; set; }
        }
        public class SRS_PickupSheetLorryData
        {
            public string LRYNO { get; set; }
            public string DRVRNM { get; set; }
            public string VMAKE { get; set; }
        }
        /// <summary>
        /// SRS_PickupSheetPopupData and SRS_PickupSheetHistoryData share the JOBNO/JOBDT shape but
        /// are distinct types, so their lists cannot be swapped without copying rows.
        /// </summary>
        public class SRS_PickupSheetPopupData
        {
            public string JOBNO { get; set; }
            public string JOBDT { get; set; }
        }
        public class SRS_PickupSheetHistoryData
        {
            public string JOBNO { get; set; }
            public string JOBDT { get; set; }
        }
        public class SRS_PickupSheetDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRS_PickupSheetLorryData> sRS_PickupSheetLorryDatas { get; set; }
            public List<SRS_PickupSheetPopupData> sRS_PickupSheetPopupDatas { get; set; }
            public List<SRS_PickupSheetHistoryData> sRS_PickupSheetHistoryDatas { get; set; }
            public string PKPS_NO { get; set; }
            /// <summary>
            /// An int that defaults to 0, so a missing value and a reading of 0 look the same to
            /// consumers.
            /// </summary>
            public int V_KM { get; set; }
        }
        public class SRS_GroupData
        {
            public string GRPCD { get; set; }
            public string GRPNM { get; set; }
        }
        public class SRS_GroupDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRS_GroupData> sRS_GroupDatas { get; set; }
        }
        public class SRS_ITEMData
        {
            public string ITMCD { get; set; }
            public string ITMDES { get; set; }
        }
        public class SRS_ITEMDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRS_ITEMData> sRS_ITEMDatas { get; set; }
        }
        /// <summary>
        /// RATEVAL carries the rate as text, while the job-approval rate row names it RATE, so code
        /// shared between the two must map the names by hand.
        /// </summary>
        public class SRS_GET_RATEData
        {
            public string ITMCD { get; set; }
            public string RATEVAL { get; set; }
        }
        public class SRS_GET_RATEDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRS_GET_RATEData> sRS_GET_RATEDatas { get; set; }
        }
        public class SRS_JOB_CARD_SaveData
        {
            public ErrorModelcs Error { get; set; }
            public string PKPS_NO { get; set; }
        }
        /// <summary>
        /// BRNCD/LRYNO rows, whereas JFLShowData names its branch property JOBBRN, so the two
        /// cannot be matched by property name.
        /// </summary>
        public class JFLLorryData
        {
            public string BRNCD { get; set; }
            public string LRYNO { get; set; }
        }
        public class JFLLorryDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<JFLLorryData> jFLLorryDatas { get; set; }
        }
        public class JFLShowData
        {
            public string JOBBRN { get; set; }
            public string JOBCD { get; set; }
            public string JOBDT { get; set; }
        }
        public class JFLShowDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<JFLShowData> jFLShowDatas { get; set; }
        }
    }
}
