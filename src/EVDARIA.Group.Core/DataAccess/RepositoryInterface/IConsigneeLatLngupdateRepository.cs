/*
 * Declares the consignee lat/lng update screen's data access. The load, region, AcCenter, customer
 * dropdown, branch and search lookups return untyped DataTables whose columns the caller must read
 * by name or index. ConsigneeLatLngupdateSubmitData returns only an ErrorModelcs.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.ConsigneeLatLngupdateRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IConsigneeLatLngupdateRepository
    {
        DataTable getConsigneeLatLngupdateLoadData(ConsigneeLatLngupdateLoadReq inputParameter);
        DataTable getConsigneeLatLngupdateRegionData(ConsigneeLatLngupdateRegionReq inputParameter);
        DataTable getConsigneeLatLngupdateAcCenterData(ConsigneeLatLngupdateAcCenterReq inputParameter);
        DataTable getConsigneeLatLngupdateDropDownCustData(ConsigneeLatLngupdateCustReq inputParameter);
        DataTable getConsigneeLatLngupdateBranchData(ConsigneeLatLngupdatebranchReq inputParameter);
        DataTable getConsigneeLatLngupdateSearchData(ConsigneeLatLngupdateSearchReq inputParameter);
        ErrorModelcs ConsigneeLatLngupdateSubmitData(ConsigneeLatLngupdateSubmitReq inputParameter);
    }
}
