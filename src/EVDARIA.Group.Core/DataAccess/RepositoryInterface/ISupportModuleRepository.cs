/*
 * Single-method contract returning a GetUserAccessDtlList for a SupportModuleUserAccessDtl
 * request.
 */
using EVDARIA.Group.Common.RequestModel.SupportModuleRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.SupportModuleVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISupportModuleRepository
    {
        GetUserAccessDtlList GetUserAccessDtl(SupportModuleUserAccessDtl inputParameter);
    }
}
