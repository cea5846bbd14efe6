/*
 * Contract for the SRS item master screen. It has a page load, a lookup for a changed group code,
 * a save that returns ErrorModelcs, update show and export reads, and a group-code show.
 */
using EVDARIA.Group.Common.RequestModel.SrsItemMasterRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.SrsItemMasterVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISrsItemMasterRepository
    {
        /// <summary>
        /// This is the only member that needs no request model, so it can be called before any
        /// inputs are gathered.
        /// </summary>
        SrsItemMasterPageLoad SrsItemMasterPageLoad();
        SrsItemMasterOnItemGrpCode SrsItemMasterOnChangeItemGrpCode(SrsItemMasterRequestOnItemGrpCode inputparameter);
        ErrorModelcs SrsItemMasterOnSave(SrsItemMasterRequestOnSave inputparameter);
        SrsItemMasterUpdShowData SrsItemMasterOnChangeUpdShowData(SrsItemMasterUpdateShowDataMethod inputparameter);
        SrsItemMasterUpdExportData SrsItemMasterOnChangeUpdExportData(SrsItemMasterUpdateExportDataMethod inputparameter);
        SrsItemMasterGroupCodeShow SrsItemMasterGroupCodeShow(SrsItemMasterGroupCodeShowMethod inputparameter);
    }
}
