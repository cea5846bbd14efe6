/*
 * Declares the data access for empty running auth vouchers: driver Happay card, toll, fuel branch,
 * fitness, PINCODE, city, district, branch, fleet number, rate, driver and estimate lookups,
 * approval and rejection data, a SubmitCheck and a FinalSubmit. Each of the twenty-six members
 * takes its own request type. Twelve return a raw DataTable, whose columns this interface does not
 * fix, so callers read them by column name and must follow the implementation's result shape. The
 * three write-style calls return ErrorModelcs.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Common.RequestModel.EmptyRunningAuthVoucherRequestVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.EmptyRunningAuthVoucherDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IEmptyRunningAuthVoucherRepository
    {
        EmptyRunningAuthVoucherDefInfoList1 getEmptyRunningAuthVoucherDefInfoData(EmptyRunningAuthVoucherDefInfo inputParameter);

        /// <summary>
        /// Returns a single EmptyRunningAuthVoucherGetHappayInfo object, not a list.
        /// </summary>
        EmptyRunningAuthVoucherGetHappayInfo getEmptyRunningAuthVoucherDriverHappayCardInfo(EmptyRunningAuthVoucherHappayInfo inputParameter);

        EmptyRunningAuthVoucherTEVVouApprovalList getEmptyRunningAuthVoucherTEVVouApproval(EmptyRunningAuthVoucherReqTEVVouApproval inputParameter);

        /// <summary>
        /// Approval and rejection go through one call that returns ErrorModelcs. The TEV voucher
        /// approval read above returns a typed list.
        /// </summary>
        ErrorModelcs EmptyRunningAuthVoucherTEVAppRej(EmptyRunningAuthVoucherReqTEVAppRej inputParameter);

        /// <summary>
        /// Toll data comes in two forms: this returns a DataTable, while
        /// getEmptyRunningAuthVoucherTollData returns a typed EmptyRunningAuthVoucherTollList. Each
        /// uses its own request type.
        /// </summary>
        DataTable getEmptyRunningAuthVoucherTollInfo(EmptyRunningAuthVoucherReqTollInfo inputParameter);

        DataTable getEmptyRunningAuthVoucherPREFIVETRIP(EmptyRunningAuthVoucherReqPREFIVETRIP inputParameter);

        DataTable getEmptyRunningAuthVoucherDistrictData(EmptyRunningAuthVoucherReqDistrict inputParameter);

        DataTable getEmptyRunningAuthVoucherBranchData(EmptyRunningAuthVoucherReqBranch inputParameter);

        EmptyRunningAuthVoucherRefNumberList getEmptyRunningAuthVoucherRefNumber(EmptyRunningAuthVoucherReqRefNumber inputParameter);

        DataTable getEmptyRunningAuthVoucherFleetNumerData(EmptyRunningAuthVoucherReqFleetNumber inputParameter);

        EmptyRunningAuthVoucherShowDataList getEmptyRunningAuthVoucherShowData(EmptyRunningAuthVoucherReqShowData inputParameter);

        DataTable getEmptyRunningAuthVoucherNextBkgBranchData(EmptyRunningAuthVoucherReqNextBkgBranch inputParameter);

        EmptyRunningAuthVoucherTollList getEmptyRunningAuthVoucherTollData(EmptyRunningAuthVoucherReqToll inputParameter);

        DataTable getEmptyRunningAuthVoucherFuelBrnData(EmptyRunningAuthVoucherReqFuelBrn inputParameter);

        DataTable getEmptyRunningAuthVoucherFitnessAlertData(EmptyRunningAuthVoucherReqFitnessAlert inputParameter);

        DataTable getEmptyRunningAuthVoucherERAVAllowedData(EmptyRunningAuthVoucherReqERAVAllowed inputParameter);

        /// <summary>
        /// SubmitCheck and FinalSubmit take separate request types and both return ErrorModelcs.
        /// The interface itself does not force one to be called before the other.
        /// </summary>
        ErrorModelcs EmptyRunningAuthVoucherSubmitCheck(EmptyRunningAuthVoucherReqSubmitCheck inputParameter);

        ErrorModelcs EmptyRunningAuthVoucherFinalSubmit(EmptyRunningAuthVoucherReqFinalSubmit inputParameter);

        DataTable getEmptyRunningAuthVoucherPINCODEData(EmptyRunningAuthVoucherReqPINCODE inputParameter);

        EmptyRunningAuthVoucherRateDSLList getEmptyRunningAuthVoucherVendorRateDSL(EmptyRunningAuthVoucherReqRateDSL inputParameter);

        EmptyRunningAuthVoucherAppRejShowList getEmptyRunningAuthVoucherAppRejShowData(EmptyRunningAuthVoucherReqAppRejShowData inputParameter);

        DataTable getEmptyRunningAuthVoucherRefIdApprovalData(EmptyRunningAuthVoucherReqRefIdApproval inputParameter);

        EmptyRunningAuthVoucherAppRejMAILList getEmptyRunningAuthVoucherAppRejMAILData(EmptyRunningAuthVoucherReqMail inputParameter);

        DataTable getEmptyRunningAuthVoucherCityData(EmptyRunningAuthVoucherReqCity inputParameter);

        EmptyRunningAuthVoucherEstimateList getEmptyRunningAuthVoucherEstimateData(EmptyRunningAuthVoucherReqEstimate inputParameter);

        EmptyRunningAuthVoucherDriverDataList getEmptyRunningAuthVoucherDriverData(EmptyRunningAuthVoucherReqDriver inputParameter);
    }
}
