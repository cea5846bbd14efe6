/*
 * Contract for the TCSCL screen. It has penalty, Cns, rate and tds-rate lookups, a branch-flag
 * lookup, and check and save calls that share one request model. A detail read returns five lists
 * at once as a tuple.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LHPTdsrateVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLCnsDtlVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLClnDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDCOLVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLDDLYVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLDTLHandlingVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLPenaltyVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLRateVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TCSCLTcsNoVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    /// <summary>
    /// GetTCSDTL returns a value tuple of five list types (data, Cln, handling, DDL, DCOL), so one
    /// call supplies all five detail lists. Its elements are unnamed and are read as Item1 to
    /// Item5.
    /// </summary>
    public interface ITCSCLRepository
    {
        TCSCLPenaltyList GetPenalty(TDSCLPenltyRequestModel tDSCLPenltyRequestModel);

        TCSCLCnsDtlList GetCnsData(TCSCLCnsDataRequestModel tCSCLCnsDataRequestModel);

        /// <summary>
        /// CkeckData and SaveData take the same TCSCLCheckSaveRequestModel, so one populated
        /// request can be passed to both calls, and both return ErrorModelcs.
        /// </summary>
        ErrorModelcs CkeckData(TCSCLCheckSaveRequestModel tCSCLCheckSaveRequestModel);

        ErrorModelcs SaveData(TCSCLCheckSaveRequestModel tCSCLCheckSaveRequestModel);

        TCSCLTcsNoList GetBranchFlag(GetLoginBrnFlagRequestModel getLoginBrnFlag);

        (TCSCLDTLDataList, TCSCLDTLClnDataList, TCSCLDTLHandlingList, TCSCLDTLDDLList, TCSCLDCOLLList) GetTCSDTL(TCSDTLRequestModel tCSDTLRequestModel);

        TCSCLRateList GetTCSRate(TCSCLRateRequestModel tCSCLRateRequestModel);

        /// <summary>
        /// The tds rate comes back as LHPTdsrateList, a type from the LHPTdsrateVM namespace rather
        /// than a TCSCL one.
        /// </summary>
        LHPTdsrateList GetTdsrate(TCSCLTdsRateRequestModel tCSCLTdsRateRequestModel);
    }
}
