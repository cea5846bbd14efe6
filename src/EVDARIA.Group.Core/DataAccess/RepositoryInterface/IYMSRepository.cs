/*
 * Contract for YMS saves and container lookups. Seven methods write data and return ErrorModelcs,
 * and two return gate-in and gate-out container lists from their own show requests. Request types
 * come from YMSRequestVM and list types from YMSResponseVM.
 */
using EVDARIA.Group.Common.RequestModel.YMSRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.YMSResponseVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IYMSRepository
    {
        ErrorModelcs SaveCommodity(SaveCommodity inputParameter);

        ErrorModelcs SaveOperator(SaveOperator inputParameter);

        ErrorModelcs SaveProduct(SaveProduct inputParameter);

        ErrorModelcs SaveGateInData(SaveGateInData inputParameter);

        ErrorModelcs SaveGateOutData(SaveGateOutData inputParameter);

        /// <summary>
        /// GateInContainerData and GateOutContainerData mirror each other, each with its own
        /// request and list type, so the two cannot be swapped at compile time.
        /// </summary>
        GateInContainerList GateInContainerData(GateInShowConVin inputParameter);

        GateOutContainerList GateOutContainerData(GateOutShowConVin inputParameter);

        ErrorModelcs SaveOperatorData(SaveOperatorTrans inputParameter);

        ErrorModelcs SaveServeyData(SaveServeyTrans inputParameter);
    }
}
