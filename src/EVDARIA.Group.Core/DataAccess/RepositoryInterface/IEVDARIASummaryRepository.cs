/*
 * Declares the EVDARIA summary data access. Reads return types nested inside per-screen VM
 * classes. The three Chk calls and the save all return ErrorModelcs, so checks report their
 * outcome in the same model a save does.
 */
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IEVDARIASummaryRepository
    {
        EVDARIASummaryFleetBranchVM.FleetBranchList GetFleetBranch(EVDARIASummaryRequesFleetBranchtVM inputParameter);

        /// <summary>
        /// The name joins TCIchkEnrouteSRS with GetChkPenalty, but the request and result types are
        /// the EVDARIASummary ChkEnrouteSRS pair, and it returns a single object, not a list.
        /// </summary>
        EVDARIASummaryChkEnrouteSRSVM.EVDARIASummaryChkEnrouteSRS TCIchkEnrouteSRSGetChkPenalty(EVDARIASummaryRequestChkEnrouteSRSVM inputParameter);

        ErrorModelcs EVDARIASummaryChkDriverCharged(EVDARIASummaryRequestChkDriverChargedVM inputParameter);

        ErrorModelcs EVDARIASummaryChkFasttagAmt(EVDARIASummaryRequestChkFasttagAmtVM inputParameter);

        ErrorModelcs EVDARIASummaryChkVehInsp(EVDARIASummaryRequestChkVehIspVM inputParameter);

        EVDARIASummaryFleetNoVM.FleetDetailrList EVDARIASummaryGetFleetNo(EVDARIASummaryRequestFleetNoVM inputParameter);

        EVDARIASummaryGetMNFGetTRPTYPVM.EVDARIASummaryGetMNFGetTRPTYPdata EVDARIASummaryGetMNFGetTRPTYPdata(EVDARIASummaryRequestGetMNFGetTRPTYPVM inputParameter);

        EVDARIASummaryGVSummaryDataVM.EVDARIASummaryGridSummaryList EVDARIASummaryGridSummaryList(EVDARIASummaryRequestGVSummaryDataVM inputParameter);

        ErrorModelcs EVDARIASummarySaveData(EVDARIASummaryRequestSaveDataVMcs inputParameter);
    }
}
