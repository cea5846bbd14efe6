/*
 * Collects the SRSJobApproval result shapes under one outer class with no members, mostly as pairs
 * of a string-only row type and an envelope holding an ErrorModelcs plus a list of those rows. The
 * upper-limit envelope is the one exception, with two lists, one per row type. COST, RATE,
 * UPPERLIMIT and the date properties are strings, so callers must parse them and handle null or
 * non-numeric text, and every list stays null until assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class SRSJobApprovalDataVM
    {
        /// <summary>
        /// LRYNO and COST are paired per row, and COST as text keeps whatever formatting the
        /// producer supplied.
        /// </summary>
        public class SRSJobAppCostData
        {
            public string LRYNO { get; set; }
            public string COST { get; set; }
        }
        public class SRSJobAppCostDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppCostData> sRSJobAppCostDatas { get; set; }
        }
        /// <summary>
        /// DOCDT is not a DateTime, so sorting these rows on it compares text, not dates, unless it
        /// is parsed first.
        /// </summary>
        public class SRSJobAppDocData
        {
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
        }
        public class SRSJobAppDocDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppDocData> sRSJobAppDocDatas { get; set; }
        }
        /// <summary>
        /// Uses FLTBRN rather than BRNCD as the branch property name, so code that maps branch rows
        /// by property name cannot treat this type like the other branch rows.
        /// </summary>
        public class SRSJobAppFleetBranchData
        {
            public string FLTBRN { get; set; }
            public string BRNNM { get; set; }
        }
        public class SRSJobAppFleetBranchDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppFleetBranchData> sRSJobAppFleetBranchDatas { get; set; }
        }
        /// <summary>
        /// Shares JOBNO and JOB_BRN with SRSJobAppJobDetailData but has LRYNO in place of JOBDT,
        /// and the two types are not interchangeable.
        /// </summary>
        public class SRSJobAppFleetDetailData
        {
            public string JOBNO { get; set; }
            public string JOB_BRN { get; set; }
            public string LRYNO { get; set; }
        }
        public class SRSJobAppFleetDetailDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppFleetDetailData> sRSJobAppFleetDetailDatas { get; set; }
        }
        public class SRSJobAppItemDetailData
        {
            public string JOBNO { get; set; }
            public string JOBGRP { get; set; }
        }
        public class SRSJobAppItemDetailDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppItemDetailData> sRSJobAppItemDetailDatas { get; set; }
        }
        public class SRSJobAppJobDetailData
        {
            public string JOBNO { get; set; }
            public string JOB_BRN { get; set; }
            public string JOBDT { get; set; }
        }
        public class SRSJobAppJobDetailDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppJobDetailData> sRSJobAppJobDetailDatas { get; set; }
        }
        /// <summary>
        /// Holds LRYNO, JOBNO and JOBDT, whereas the job-detail row has JOB_BRN in place of LRYNO.
        /// </summary>
        public class SRSJobAppJobHistoryData
        {
            public string LRYNO { get; set; }
            public string JOBNO { get; set; }
            public string JOBDT { get; set; }
        }
        public class SRSJobAppJobHistoryDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppJobHistoryData> sRSJobAppJobHistoryDatas { get; set; }
        }
        /// <summary>
        /// SRSJobAppUpperLimit1Data and SRSJobAppUpperLimit2Data have identical BRNCD/UPPERLIMIT
        /// properties but are separate types, so rows cannot move between the envelope's two lists
        /// without being copied.
        /// </summary>
        public class SRSJobAppUpperLimit1Data
        {
            public string BRNCD { get; set; }
            public string UPPERLIMIT { get; set; }
        }
        public class SRSJobAppUpperLimit2Data
        {
            public string BRNCD { get; set; }
            public string UPPERLIMIT { get; set; }
        }
        /// <summary>
        /// The only envelope in this group with two lists, and each is independent, so either may
        /// be null or empty without the other.
        /// </summary>
        public class SRSJobAppUpperLimitDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppUpperLimit1Data> sRSJobAppUpperLimit1Datas { get; set; }
            public List<SRSJobAppUpperLimit2Data> sRSJobAppUpperLimit2Datas { get; set; }
        }
        public class SRSJobAppREGNData
        {
            public string REGNCD { get; set; }
            public string REGNNM { get; set; }
        }
        public class SRSJobAppREGNDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppREGNData> sRSJobAppREGNDatas { get; set; }
        }
        public class SRSJobAppCNTRLData
        {
            public string CNTRCD { get; set; }
            public string CNTRNM { get; set; }
        }
        public class SRSJobAppCNTRLDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppCNTRLData> sRSJobAppCNTRLDatas { get; set; }
        }
        /// <summary>
        /// Shares ITMCD with SRSJobAppRateData, the only property the two row types have in common.
        /// </summary>
        public class SRSJobAppItemDescData
        {
            public string ITMCD { get; set; }
            public string ITMDES { get; set; }
        }
        public class SRSJobAppItemDescDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppItemDescData> sRSJobAppItemDescDatas { get; set; }
        }
        /// <summary>
        /// RATE is a string, so a caller doing arithmetic must parse it, for example "12.50" to
        /// 12.5m, and handle text that does not parse.
        /// </summary>
        public class SRSJobAppRateData
        {
            public string ITMCD { get; set; }
            public string RATE { get; set; }
        }
        public class SRSJobAppRateDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppRateData> sRSJobAppRateDatas { get; set; }
        }
        /// <summary>
        /// IMGURL is stored as given, with no Uri type or validation.
        /// </summary>
        public class SRSJobAppImgUrlData
        {
            public string DOCNO { get; set; }
            public string IMGURL { get; set; }
        }
        public class SRSJobAppImgUrlDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSJobAppImgUrlData> sRSJobAppImgUrlDatas { get; set; }
        }
    }
}
