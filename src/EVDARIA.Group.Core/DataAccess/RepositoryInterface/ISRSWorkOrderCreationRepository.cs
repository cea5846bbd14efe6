/*
 * Contract for SRS work order creation. Six lookups cover battery, item, job, lorry, tyre and
 * vendor details. A save then returns a data list rather than an ErrorModelcs status.
 */
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Common.RequestModel.SRSWorkOrderCreationRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISRSWorkOrderCreationRepository
    {
        /// <summary>
        /// Unlike its siblings, the battery lookup returns SWOCBatteryData, whose name lacks the
        /// List suffix that the other lookup results carry.
        /// </summary>
        SRSWorkOrderCreationDataVM.SWOCBatteryData GetSRSWorkOrderBatteryData(SWOCBattaryNos sWOCBattaryNos);

        SRSWorkOrderCreationDataVM.SWOCItemDataList GetSRSWorkOrderItemData(SWOCItemDetail sWOCItemDetail);

        SRSWorkOrderCreationDataVM.SWOCJobDataList GetSRSWorkOrderJobData(SWOCJobDetail sWOCJobDetail);

        SRSWorkOrderCreationDataVM.SWOCLorryDataList GetSRSWorkOrderLorryData(SWOCLorryDetail sWOCLorryDetail);

        SRSWorkOrderCreationDataVM.SWOCTyreDataList GetSRSWorkOrderTyreData(SWOCTyreDetail sWOCTyreDetail);

        SRSWorkOrderCreationDataVM.SWOCVendorDataList GetSRSWorkOrderVendorData(SWOCVendorDetail sWOCVendorDetail);

        /// <summary>
        /// The save returns SWOCSaveDataList, so the caller receives rows back from the save, not
        /// only a status.
        /// </summary>
        SRSWorkOrderCreationDataVM.SWOCSaveDataList SaveSRSWorkOrderCreation(SWOCSave sWOCSave);
    }
}
