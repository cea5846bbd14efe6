/*
 * Nests six row types of two strings each and four list classes inside YMSGateInResponseModel.
 * Each list class pairs an ErrorModelcs with rows. Three of them hold one list each, while
 * YMSGateInCustomerYardTerminalList holds three, so one instance can carry customer, yard and
 * terminal rows together. The outer class has no members of its own.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class YMSGateInResponseModel
    {
        public class YMSGateInCommodityData
        {
            public string COMMODITY_CODE { get; set; }
            public string COMMODITY_DESC { get; set; }
        }

        public class YMSGateInContainerData
        {
            public string CONTAINER_NO { get; set; }
            public string CONTAINER_TYPE { get; set; }
        }

        public class YMSGateInCustomerData
        {
            public string CUSTCD { get; set; }
            public string CUSTNM { get; set; }
        }

        public class YMSGateInYardData
        {
            public string YARD_CODE { get; set; }
            public string YARD_NAME { get; set; }
        }

        public class YMSGateInTerminalData
        {
            public string TERMINAL_CODE { get; set; }
            public string TERMINAL_NAME { get; set; }
        }

        public class YMSGateInCityData
        {
            public string CITYCD { get; set; }
            public string CITYNM { get; set; }
        }

        public class YMSGateInCommodityList
        {
            public ErrorModelcs Error { get; set; }
            public List<YMSGateInCommodityData> YMSGateInCommoditydata { get; set; }
        }

        public class YMSGateInContainerList
        {
            public ErrorModelcs Error { get; set; }
            public List<YMSGateInContainerData> YMSGateInContainerdata { get; set; }
        }

        /// <summary>
        /// Its three lists are independent and each starts null. Nothing here relates a customer
        /// row to a yard row or a terminal row, and one list may be set while the others are not.
        /// </summary>
        public class YMSGateInCustomerYardTerminalList
        {
            public ErrorModelcs Error { get; set; }
            public List<YMSGateInCustomerData> YMSGateInCustomerdata { get; set; }
            public List<YMSGateInYardData> YMSGateInYarddata { get; set; }
            public List<YMSGateInTerminalData> YMSGateInterminaldata { get; set; }
        }

        public class YMSGateInCityList
        {
            public ErrorModelcs Error { get; set; }
            public List<YMSGateInCityData> YMSGateInCitydata { get; set; }
        }
    }
}
