/*
 * Declares login-time data access. Authenticate, GetSessionData and AcYear all take the same
 * AuthenticateRequestModel, so one filled request serves each of them. Voucher details and branch
 * lists use their own request types, and PickupgetItemForCnf returns an untyped DataTable whose
 * columns the caller must know.
 */
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Data;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IAuthenticateRepository
    {
        AuthenticatedUserVM.AuthenticatedUserList Authenticate(AuthenticateRequestModel inputParameter);

        UserSessionVM GetSessionData(AuthenticateRequestModel inputParameter);

        AcYearVM.AcYearList AcYear(AuthenticateRequestModel inputParameter);

        VoucherDetailsVM.AuthenticatedVoucherDetailsList VoucherDeatils(VoucherDetailsRequestVM inputParameter);

        DataTable PickupgetItemForCnf(pickupgetItemForCnfRequestVM inputParameter);

        BranchCommonVM.BranchCommonList BranchCommonList(BranchCommonRequestVM inputParameter);
    }
}
