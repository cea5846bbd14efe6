/*
 * Declares challan data access. GetclnToStn returns a named tuple of four lists (getclnToStn,
 * tCSLHCList, cLNList and cLNDateList), so a single call fills several lists at once, and its
 * request type is shared with VehNoChk. The remaining calls cover detail lookup, a check and save
 * of one request, EWB CNS save, vehicle in/out read and save, and GetHandFlag.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CLNDateVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CLNNOVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetclnToStnVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetCNSCLNDtlVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetHandexpVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.InOUTDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSLHCVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IChallanRepository
    {
        /// <summary>
        /// Takes the same request model as GetclnToStn but returns only an ErrorModelcs.
        /// </summary>
        ErrorModelcs VehNoChk(GetclnToStnRequestModel getclnToStnRequestModel);

        GetCNSCLNDtlList GetCNSCLNDtl(GetCNSCLNDtlRequestModel getCNSCLNDtlRequestModel);

        (GetclnToStnList getclnToStn, TCSLHCList tCSLHCList, CLNList cLNList, CLNDateList cLNDateList) GetclnToStn(GetclnToStnRequestModel getclnToStnRequestModel);

        /// <summary>
        /// CheckSaveData and SaveData take the same CheckSaveDataRequest, so one filled request
        /// object can be passed to both.
        /// </summary>
        ErrorModelcs CheckSaveData(CheckSaveDataRequest checkSaveDataList);

        ErrorModelcs SaveData(CheckSaveDataRequest checkSaveDataList);

        ErrorModelcs SaveEWBCNS(SaveEWBCNSRequestModel saveEWBCNSRequestModel);

        InOUTDataList VEHInOutGetData(VEHInOutGetDataRequestModel RequestModel);

        ErrorModelcs VEHINOUTSaveData(VEHINOUT_SaveDataRequestModel RequestModel);

        GETHANDEXPList GetHandFlag(ClnHandExp RequestModel);
    }
}
