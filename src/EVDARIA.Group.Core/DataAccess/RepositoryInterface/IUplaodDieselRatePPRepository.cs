/*
 * Contract for the diesel rate PP upload screen. It has branch, Acntr, SuppCode, bind, Rbl type
 * and grid lookups, and an upload that returns rows. Three more members, proceed, add and update,
 * return ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.UplaodDieselRatePPVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IUplaodDieselRatePPRepository
    {
        UplaodDieselRatePPBrnDataList UplaodDieselRatePPBrnDtl(UplaodDieselRatePPBrnDatareq inputParameter);

        UplaodDieselRatePPacntrDataList UplaodDieselRatePPAcntrDtl(UplaodDieselRatePPAcntrDatareq inputParameter);

        /// <summary>
        /// Proceed, add and update each take their own request type and return only an ErrorModelcs
        /// status, no rows.
        /// </summary>
        ErrorModelcs UplaodDieselRatePPProceedBtn(UplaodDieselRatePPProceedBtnreq inputParameter);

        /// <summary>
        /// The upload returns UplaodDieselRatePPUploadDataList rather than a status, so the
        /// uploaded rows come back to the caller.
        /// </summary>
        UplaodDieselRatePPUploadDataList UplaodDieselRatePPUploadBtn(UplaodDieselRatePPUploadBtnreq inputParameter);

        UplaodDieselRatePPBindDataList UplaodDieselRatePPBindData(UplaodDieselRatePPBindDatareq inputParameter);

        UplaodDieselRatePPRblTypeDataList UplaodDieselRatePPRblTypeData(UplaodDieselRatePPRblTypereq inputParameter);

        /// <summary>
        /// The grid bind and the earlier bind data call use separate request and list types, so
        /// they can be fetched independently.
        /// </summary>
        UplaodDieselRatePPGridBindDataList UplaodDieselRatePPGridBind(UplaodDieselRatePPGridBindreq inputParameter);

        ErrorModelcs UplaodDieselRatePPAddBtn(UplaodDieselRatePPAddBtnreq inputParameter);

        ErrorModelcs UplaodDieselRatePPBtnUpd(UplaodDieselRatePPBtnUpdreq inputParameter);

        UplaodDieselRatePPSuppCodeList UplaodDieselRatePPSuppCodeData(UplaodDieselRatePPSuppCodereq inputParameter);
    }
}
