/*
 * Defines eight holders for separate steps. Only the submit holder nests another:
 * ConsigneeLatLngupdateSubmitReq carries single LATITUDE and LONGITUDE strings plus
 * submitReqLists, and each item in that list holds its own V_LAT_L, V_LONG_L and V_CUSTOMER.
 * Coordinates stay strings throughout, so no numeric range is enforced here, while divisionCode is
 * a double wherever it appears.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.ConsigneeLatLngupdateRequestVM
{
    public class ConsigneeLatLngupdateLoadReq
    {
        public string roleType { get; set; }
        /// <summary>
        /// Reads 0 when unset, as in the region and account-center holders.
        /// </summary>
        public double divisionCode { get; set; }
        public string regionCode { get; set; }
    }

    public class ConsigneeLatLngupdateRegionReq
    {
        public string regionCode { get; set; }
        public double divisionCode { get; set; }
    }

    public class ConsigneeLatLngupdateAcCenterReq
    {
        public double divisionCode { get; set; }
        public string regionCode { get; set; }
        public string acCenter { get; set; }
    }

    public class ConsigneeLatLngupdateCustReq
    {
        public string rblType { get; set; }
        /// <summary>
        /// dropDownCust and dropDownCustomer are two separate strings, each set on its own.
        /// </summary>
        public string dropDownCust { get; set; }
        public string dropDownCustomer { get; set; }
    }

    public class ConsigneeLatLngupdatebranchReq
    {
        public string branchCode { get; set; }
    }

    public class ConsigneeLatLngupdateSearchReq
    {
        public string rblType { get; set; }
        public string branchCode { get; set; }
        public string serchvlu { get; set; }
    }

    public class ConsigneeLatLngupdateSubmitReq
    {
        public string roleType { get; set; }
        public string dropDownCust { get; set; }
        public string loginUser { get; set; }
        public string LATITUDE { get; set; }
        public string LONGITUDE { get; set; }
        /// <summary>
        /// Null unless a caller assigns a list of ConsigneeLatLngupdateSubmitReqList items; the
        /// header LATITUDE and LONGITUDE are kept apart from each item's V_LAT_L and V_LONG_L.
        /// </summary>
        public List<ConsigneeLatLngupdateSubmitReqList> submitReqLists { get; set; }
    }

    public class ConsigneeLatLngupdateSubmitReqList
    {
        public string V_LAT_L { get; set; }
        public string V_LONG_L { get; set; }
        public string V_CUSTOMER { get; set; }
    }
}
