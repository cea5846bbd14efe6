/*
 * Declares consignee master data access. Load data and CneeDtl come back as typed lists, while the
 * CneeCode, lat/long, RbType, state, pincode and city lookups return DataTables.
 * ConsineeMasterSubmitData is the only write and returns an ErrorModelcs. Type names use the
 * Consinee spelling, so searches for Consignee miss them.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.ConsineeMasterRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.ConsineeMasterResponeVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IConsigneeMasterRepository
    {
        ConsineeMasterResLoadDataList getConsineeMasterResLoadData(ConsineeMasterResLoadReq inputParameter);

        DataTable getConsineeMasterCneeCode(ConsineeMasterCneeCodeReq inputParameter);

        ConsineeMasterResCneeDtlList getConsineeMasterCneeDtl(ConsineeMasterCneeDtlReq inputParameter);

        DataTable getConsineeMasterLatLongData(ConsineeMasterLatLongDataReq inputParameter);

        ErrorModelcs ConsineeMasterSubmitData(ConsineeMasterSubmitReq inputParameter);

        DataTable getConsineeMasterRbTypeData(ConsineeMasterRbTypeReq inputParameter);

        DataTable getConsineeMasterStateData(ConsineeMasterStateReq inputParameter);

        DataTable getConsineeMasterPinCodeData(ConsineeMasterPinCodeReq inputParameter);

        DataTable getConsineeMasterCityData(ConsineeMasterCityReq inputParameter);
    }
}
