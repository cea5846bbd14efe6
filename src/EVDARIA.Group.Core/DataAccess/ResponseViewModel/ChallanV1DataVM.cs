/*
 * Response shapes for outgoing challan steps. Some results are single values (page load, vehicle
 * document string) and others combine lists with scalar outputs. Int fields read 0 when not set,
 * and lists and strings read null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class ChallanV1DataVM
    {
        /// <summary>
        /// This is a page-load result with no list. P_CLNSRNO is an int, so an unset value reads 0
        /// and not null.
        /// </summary>
        public class ChallanPageLoadData
        {
            public ErrorModelcs Error { get; set; }
            public string V_CHLNO { get; set; }
            public int P_CLNSRNO { get; set; }
            public string V_FLAG { get; set; }
        }
        public class ChallanOutGoingBRNMustSData
        {
            public string STATECD { get; set; }
            public string STATENM { get; set; }
        }
        public class ChallanOutGoingBRNMustRData
        {
            public string CITYCD { get; set; }
            public string CITYNM { get; set; }
        }
        public class ChallanOutGoingBRNMustPData
        {
            public string CNSNO { get; set; }
            public string CNSDT { get; set; }
            public string CNSBRN { get; set; }
        }
        public class ChallanOutGoingBRNMustRFData
        {
            public string REFNO { get; set; }
            public string REFBRN { get; set; }
        }
        /// <summary>
        /// Four lists of state, city, P and RF rows, plus a P_STATE string that is returned next to
        /// them and is not part of any row.
        /// </summary>
        public class ChallanOutGoingBRNMustList
        {
            public ErrorModelcs Error { get; set; }
            public List<ChallanOutGoingBRNMustSData> challanOutGoingBRNMustSDatas { get; set; }
            public List<ChallanOutGoingBRNMustRData> challanOutGoingBRNMustRDatas { get; set; }
            public List<ChallanOutGoingBRNMustPData> challanOutGoingBRNMustPDatas { get; set; }
            public List<ChallanOutGoingBRNMustRFData> challanOutGoingBRNMustRFDatas { get; set; }
            public string P_STATE { get; set; }
        }
        public class ChallanOutGoingDivData
        {
            public string DIVCD { get; set; }
            public string DIVNM { get; set; }
        }
        public class ChallanOutGoingDivDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<ChallanOutGoingDivData> challanOutGoingDivDatas { get; set; }
        }
        public class ChallanOutGoingFleetsData
        {
            public string FLTNO { get; set; }
            public string VEHNO { get; set; }
        }
        /// <summary>
        /// Alongside the fleet rows it returns P_VOUNO and P_ADVNO as ints. These default to 0 when
        /// not assigned.
        /// </summary>
        public class ChallanOutGoingFleetsDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<ChallanOutGoingFleetsData> challanOutGoingFleetsDatas { get; set; }
            public int P_VOUNO { get; set; }
            public int P_ADVNO { get; set; }
        }
        /// <summary>
        /// Returns one VehDocStr string rather than rows.
        /// </summary>
        public class ChallanOutGoingVehDocList
        {
            public ErrorModelcs Error { get; set; }
            public string VehDocStr { get; set; }
        }
        public class ChallanOutGoingLoad2Data
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        /// <summary>
        /// Wraps BRNCD/BRNNM rows. This is the same shape as the other branch lists, but a separate
        /// type.
        /// </summary>
        public class ChallanOutGoingLoad2DataList
        {
            public ErrorModelcs Error { get; set; }
            public List<ChallanOutGoingLoad2Data> challanOutGoingLoad2Datas { get; set; }
        }
    }
}
