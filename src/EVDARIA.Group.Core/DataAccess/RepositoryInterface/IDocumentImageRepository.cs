/*
 * Declares document-image data access. The image, PAN service, division code, CBS number and CBS
 * detail lookups each take their own request. DocumentImageDoc, DocumentImageDocType and
 * DocumentImageDocP share DocumentImageRequestDoc, and DocumentImageDocP returns only an
 * ErrorModelcs. DocumentImageVerify takes its own request and also returns an ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.DocumentImageResponeVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IDocumentImageRepository
    {
        DocumentImageResponeImgDataList getDocumentImageResponeImgData(DocumentImageRequestImgDataReq inputParameter);

        DocumentImageResponePanServiceList getDocumentImagePanServiceData(DocumentImageRequestPanSerReq inputParameter);

        DocumentImageResponeDivCodeList getDocumentImageDivCodeData(DocumentImageRequestDivCodeReq inputParameter);

        DocumentImageResponeCBSnoList getDocumentImageCBSNoData(DocumentImageRequestCBSnoReq inputParameter);

        DocumentImageResponeCBSDtlList getDocumentImageCBSDtlData(DocumentImageRequestCBSDtlReq inputParameter);

        DocumentImageResponeDocList DocumentImageDoc(DocumentImageRequestDoc inputParameter);

        DocumentImageResponeDocTypeList DocumentImageDocType(DocumentImageRequestDoc inputParameter);

        ErrorModelcs DocumentImageDocP(DocumentImageRequestDoc inputParameter);

        ErrorModelcs DocumentImageVerify(DocumentImageRequestImgVerifyunverity inputParameter);
    }
}
