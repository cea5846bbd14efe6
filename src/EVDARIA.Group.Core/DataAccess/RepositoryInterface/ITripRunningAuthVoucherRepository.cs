/*
 * Contract for the trip running auth voucher screen, which mixes three result styles. Untyped
 * DataTables serve lookups such as toll, district, pin, bank and fuel branch data. Typed list
 * wrappers are nested in response view models. Plain List<T> results serve the button, rail cost,
 * template and DRoute Cnl, resend and insert calls. The TEV and rail TEV saves, the auto ERAV
 * check and final save, and the save check return ErrorModelcs. Several request models are shared
 * between members, so one request object can be passed to a check and to the matching save.
 */
using System.Collections.Generic;
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.RequestModel.TripRunningAuthVoucherDRouteRequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDRouteGetSeqVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherDriverDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherIBLChallanVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherOBLChallanVM;
using EVDARIA.Group.Core.DataAccess.ViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    /// <summary>TripRunningAuthVoucherRepository: the public methods of all its pieces.</summary>
    public interface ITripRunningAuthVoucherRepository
    {
        /// <summary>
        /// Shares TripRunningAuthVoucherSaveTevRequestVM with TripRunningAuthVoucherSaveTevRep,
        /// TripRunningAuthVoucherSaveTev and TripRunningAuthVoucherTEVAutoERAVFinalSave, so the
        /// request checked here has the same shape that those saves take.
        /// </summary>
        ErrorModelcs TripRunningAuthVoucherTEVAutoERAVSubmitCheck(TripRunningAuthVoucherSaveTevRequestVM inputParameter);

        /// <summary>
        /// Returns the HandLoadAdvTemp detail as a DataTable. TripRunningAuthVoucherLoadAdvTempRep
        /// takes the same request type but returns typed template rows instead.
        /// </summary>
        DataTable getTripRunningAuthVoucherHandLoadAdvTempDtl(TripRunningAuthVoucherLoadAdvTempRequestVM inputParameter);

        /// <summary>
        /// DRoute sequence read. Its request model comes from the
        /// TripRunningAuthVoucherDRouteRequestModel namespace rather than from the RequestVM types
        /// most members use.
        /// </summary>
        TripRunningAuthVoucherDRouteGetSeqList TripRunningAuthVoucherGetDRoute(TripRunningAuthVoucherDRouteRequestModel inputparameter);

        DataTable getTripRunningAuthVoucherTollData(TripRunningAuthVoucherTollRequestVM inputParameter);

        /// <summary>
        /// Estimate data comes back as the list type nested in TripRunningAuthVoucherEstimateVM,
        /// not as a DataTable.
        /// </summary>
        TripRunningAuthVoucherEstimateVM.TripRunningAuthVoucherEstimateList getTripRunningAuthVoucherEstimateData(TripRunningAuthVoucherEstimateRequestVM inputParameter);

        DataTable getTripRunningAuthVoucherEnrouteData(TripRunningAuthVoucherEnrouteRequestVM inputParameter);

        /// <summary>
        /// Takes the nested ShowBtnReqList and returns List&lt;TripRunningAuthVoucherBtnShow&gt;.
        /// getTripRunningAuthVoucherShowBtn below takes the outer request type and returns a
        /// DataTable instead.
        /// </summary>
        List<TripRunningAuthVoucherBtnShow> ShowBtnRep(TripRunningAuthVoucherShowBtnRequestVM.TripRunningAuthVoucherShowBtnReqList request);

        /// <summary>
        /// This is the only member that returns a bare string. It takes the nested
        /// ShowBtnIBLReqlist, while getTripRunningAuthVoucherShowBtnIBLData takes the outer request
        /// type and returns a typed list.
        /// </summary>
        string ShowBtnIBLIncharge(TripRunningAuthVoucherShowBtnIBLRequestVM.TripRunningAuthVoucherShowBtnIBLReqlist req);

        /// <summary>
        /// Shares TripRunningAuthVoucherCostRequestVM with getTripRunningAuthVoucherCostData; this
        /// variant returns a plain List&lt;TripRunningAuthVoucherCost&gt; rather than the nested
        /// list wrapper.
        /// </summary>
        List<TripRunningAuthVoucherCost> RailCostRep(TripRunningAuthVoucherCostRequestVM request);

        List<TripRunningAuthVoucherLoadAdvTemplate> TripRunningAuthVoucherLoadAdvTempRep(TripRunningAuthVoucherLoadAdvTempRequestVM request);

        /// <summary>
        /// Returns rail TEV save rows. TripRunningAuthVoucherSaveRailTev takes the same request
        /// type but returns only an ErrorModelcs status.
        /// </summary>
        List<TripRunningAuthVoucherSaveRailTevTemplate> TripRunningAuthVoucherSaveTevRailRep(TripRunningAuthVoucherSaveRailTevRequestVM request);

        /// <summary>
        /// Returns typed TEV save template rows from the same SaveTev request type that the check
        /// and the two TEV saves take.
        /// </summary>
        List<TripRunningAuthVoucherSaveTevTemplate> TripRunningAuthVoucherSaveTevRep(TripRunningAuthVoucherSaveTevRequestVM request);

        /// <summary>
        /// The DRoute report Cnl, Resend and Insert calls each take their own request type and
        /// return a plain List of result rows.
        /// </summary>
        List<TripRunningAuthVoucherDRouteCnl> TripRunningAuthVoucherDRouteReportCnl(TripRunningAuthVoucherDRouteClnRequestVM request);

        List<TripRunningAuthVoucherResend> TripRunningAuthVoucherDRouteReportResend(TripRunningAuthVoucherDRouteResendRequestVM request);

        List<TripRunningAuthVoucherInsert> TripRunningAuthVoucherDRouteReportInsert(TripRunningAuthVoucherDRouteInsertRequestVM request);

        /// <summary>
        /// Driver data and the IBL and OBL challan data each return a list type imported from its
        /// own response-view-model namespace through the usings above.
        /// </summary>
        TripRunningAuthVoucherDriverDataList getTripRunningAuthVoucherDriverData(TripRunningAuthVoucherDriverDataRequestVM inputParameter);

        TripRunningAuthVoucherIBLChallanList getTripRunningAuthVoucherIBLChallanData(TripRunningAuthVoucherIBLChallanRequestVM inputParameter);

        TripRunningAuthVoucherOBLChallanList getTripRunningAuthVoucherOBLChallanData(TripRunningAuthVoucherOBLChallanRequestVM inputParameter);

        DataTable getTripRunningAuthVoucherDistrictData(TripRunningAuthVoucherDistrictRequestVM inputParameter);

        DataTable getTripRunningAuthVoucherPinData(TripRunningAuthVoucherPinRequestVM inputParameter);

        DataTable getTripRunningAuthVoucherDlyData(TripRunningAuthVoucherDlyRequestVM inputParameter);

        /// <summary>
        /// Fuel info returns TripRunningAuthVoucherFuelInfo, whose name lacks the List suffix that
        /// the CCS fuel variant below carries.
        /// </summary>
        TripRunningAuthVoucherGetFuelInfoVM.TripRunningAuthVoucherFuelInfo getTripRunningAuthVoucherFuelInfoData(TripRunningAuthVoucherFuelRequestVM inputParameter);

        TripRunningAuthVoucherFuelInfoCCSVM.TripRunningAuthVoucherFuelInfoCCSList getTripRunningAuthVoucherFuelInfoCCS(TripRunningAuthVoucherFuelInfoCCSRequestVM inputParameter);

        DataTable getTripRunningAuthVoucherBankDtl(TripRunningAuthVoucherBankDtlRequestVM inputParameter);

        TripRunningAuthVoucherGPSVM.TripRunningAuthVoucherGPSList getTripRunningAuthVoucherGPSData(TripRunningAuthVoucherGPSRequestVM inputParameter);

        DataTable getTripRunningAuthVoucherBankAccNoDtl(TripRunningAuthVoucherBankAcNoDtlRequestVM inputParameter);

        DataTable getTripRunningAuthVoucherFuelBrnDtl(TripRunningAuthVoucherFuelBrnDtlRequestVM inputParameter);

        TripRunningAuthVoucherCostVM.TripRunningAuthVoucherCostList getTripRunningAuthVoucherCostData(TripRunningAuthVoucherCostRequestVM inputParameter);

        /// <summary>
        /// ERAV suggestion detail is a DataTable, while the ERV proceed call below returns a typed
        /// list.
        /// </summary>
        DataTable getTripRunningAuthVoucherERAVSuggestDtl(TripRunningAuthVoucherERAVSuggestRequestVM inputParameter);

        TripRunningAuthVoucherERVProceedVM.TripRunningAuthVoucherERVProceedList getTripRunningAuthVoucherERVProceed(TripRunningAuthVoucherERVProceedRequestVM inputParameter);

        TripRunningAuthVoucherEmpTripDtlVM.TripRunningAuthVoucherEmpTripDtlList getTripRunningAuthVoucherEmpTripDtl(TripRunningAuthVoucherEmpTripDtlRequestVM inputParameter);

        TripRunningAuthVoucherHappyCarVM.TripRunningAuthVoucherHappyCarList getTripRunningAuthVoucherHappyCarData(TripRunningAuthVoucherHappyCarRequestVM inputParameter);

        TripRunningAuthVoucherVendorRateDSLVM.TripRunningAuthVoucherVendorRateDSLList getTripRunningAuthVoucherVendorRateDSL(TripRunningAuthVoucherVendorRateDSLRequestVM inputParameter);

        TripRunningAuthVoucherCCSCoreVM.TripRunningAuthVoucherCCSCoreList getTripRunningAuthVoucherCCSCoreData(TripRunningAuthVoucherCCSCoreRequestVM inputParameter);

        /// <summary>
        /// This save and TripRunningAuthVoucherTEVAutoERAVFinalSave both take the SaveTev request
        /// type and both report their outcome only through ErrorModelcs.
        /// </summary>
        ErrorModelcs TripRunningAuthVoucherSaveTev(TripRunningAuthVoucherSaveTevRequestVM inputParameter);

        ErrorModelcs TripRunningAuthVoucherTEVAutoERAVFinalSave(TripRunningAuthVoucherSaveTevRequestVM inputParameter);

        /// <summary>
        /// Inserting a DRoute returns a TripRunningAuthVoucherDRouteVM object, not ErrorModelcs. It
        /// takes a TripRunningAuthVoucherDRouteInsert rather than the DRouteInsertRequestVM that
        /// TripRunningAuthVoucherDRouteReportInsert uses.
        /// </summary>
        TripRunningAuthVoucherDRouteVM TripRunningAuthVoucherInsertDRoute(TripRunningAuthVoucherDRouteInsert inputparameter);

        /// <summary>
        /// Branch and fleet selection, like the OBL show call below, return list wrappers nested in
        /// their own view-model classes.
        /// </summary>
        TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionList getTripRunningAuthVoucherBranchSelection(TripRunningAuthVoucherBranchSelectionRequestVM inputParameter);

        TripRunningAuthVoucherFleetSelectionVM.TripRunningAuthVoucherFleetSelectionList getTripRunningAuthVoucherFleetSelection(TripRunningAuthVoucherFleetSelectionRequestVM inputParameter);

        TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLList getTripRunningAuthVoucherShowOBL(TripRunningAuthVoucherShowOBLRequestVM inputParameter);

        /// <summary>
        /// Returns the rail TEV save status. TripRunningAuthVoucherSaveTevRailRep takes the same
        /// request and returns typed rows instead.
        /// </summary>
        ErrorModelcs TripRunningAuthVoucherSaveRailTev(TripRunningAuthVoucherSaveRailTevRequestVM inputParameter);

        /// <summary>
        /// The Id-prefixed lookups, ToCity and GetFuelBranch each take their own request model and
        /// return an untyped DataTable.
        /// </summary>
        DataTable TripRunningAuthVoucherIdCln(TripRunningAuthVoucherIdClnRequestVM inputParameter);

        DataTable TripRunningAuthVoucherToCity(TripRunningAuthVoucherToCityRequestVM inputParameter);

        DataTable TripRunningAuthVoucherIdFuelInfo(TripRunningAuthVoucherIdFuelInfoRequestVM inputParameter);

        DataTable TripRunningAuthVoucherIdTevPaidBranch(TripRunningAuthVoucherIdTevPaidBranchRequestVM inputParameter);

        DataTable TripRunningAuthVoucherGetFuelBranch(TripRunningAuthVoucherGetFuelBranchRequestVM inputParameter);

        DataTable getTripRunningAuthVoucherShowBtn(TripRunningAuthVoucherShowBtnRequestVM inputParameter);

        TripRunningAuthVoucherShowBtnIBLVM.TripRunningAuthVoucherShowBtnIBLList getTripRunningAuthVoucherShowBtnIBLData(TripRunningAuthVoucherShowBtnIBLRequestVM inputParameter);

        /// <summary>
        /// The save check takes its own TripRunningAuthVoucherSaveCheckRequestVM, unlike the auto
        /// ERAV submit check, which shares the SaveTev request type.
        /// </summary>
        ErrorModelcs TripRunningAuthVoucherSaveCheck(TripRunningAuthVoucherSaveCheckRequestVM inputParameter);
    }
}
