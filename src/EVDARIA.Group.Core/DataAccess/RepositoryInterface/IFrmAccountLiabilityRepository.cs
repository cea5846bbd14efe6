/*
 * Declares the reads behind the account liability form, each returning a list nested inside its
 * own VM class. Only three request types feed the ten members: FrmAccountLiabilityTdsOnRequestVM
 * serves six, FrmAccountLiabilityLhcRequestVM serves two and
 * FrmAccountLiabilityTcsDataListRequestVM serves two. A field added to one of them therefore
 * reaches every method that shares it.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IFrmAccountLiabilityRepository
    {
        /// <summary>
        /// Lcl data is requested with the Tcs request type, the same one
        /// FrmAccountLiabilityTcsDataList takes.
        /// </summary>
        FrmAccountLiabilityLclDataListVM.FrmAccountLiabilityLclDataList FrmAccountLiabilityLclDataList(FrmAccountLiabilityTcsDataListRequestVM inputParameter);

        FrmAccountLiabilityLcl1DataListVM.FrmAccountLiabilityLcl1DataList FrmAccountLiabilityLcl1DataList(FrmAccountLiabilityTdsOnRequestVM inputParameter);

        FrmAccountLiabilityLcp1DataListVM.FrmAccountLiabilityLcp1DataList FrmAccountLiabilityLcp1DataList(FrmAccountLiabilityTdsOnRequestVM inputParameter);

        FrmAccountLiabilityLhc1DataListVM.FrmAccountLiabilityLhc1DataList FrmAccountLiabilityLhc1DataList(FrmAccountLiabilityTdsOnRequestVM inputParameter);

        FrmAccountLiabilityLhcVm.FrmAccountLiabilityLhcList FrmAccountLiabilityLhcList(FrmAccountLiabilityLhcRequestVM inputParameter);

        FrmAccountLiabilityLhp1DataListVM.FrmAccountLiabilityLhp1DataList FrmAccountLiabilityLhp1DataList(FrmAccountLiabilityTdsOnRequestVM inputParameter);

        FrmAccountLiabilityTcsDataListVM.FrmAccountLiabilityTcsDataList FrmAccountLiabilityTcsDataList(FrmAccountLiabilityTcsDataListRequestVM inputParameter);

        FrmAccountLiabilityTcs1DataListVM.FrmAccountLiabilityTcs1DataList FrmAccountLiabilityTcs1DataList(FrmAccountLiabilityTdsOnRequestVM inputParameter);

        FrmAccountLiabilityTdsOnVM.FrmAccountLiabilityTdsOnList FrmAccountLiabilityTdsOnList(FrmAccountLiabilityTdsOnRequestVM inputParameter);

        /// <summary>
        /// Tnr data uses the Lhc request type shared with FrmAccountLiabilityLhcList.
        /// </summary>
        FrmAccountLiabilityTnrDataListVM.FrmAccountLiabilityTnrDataList FrmAccountLiabilityTnrDataList(FrmAccountLiabilityLhcRequestVM inputParameter);
    }
}
