/*
 * Declares load tally report reads for customer code change, Excel data, load data, manifest and
 * two MIS sets. Each member takes its own request VM and returns a matching list type imported
 * from its own ResponseViewModel namespace. None returns ErrorModelcs.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportCustCodeChangeVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportExcelDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportLoadDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportMenifestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportMis1VM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.LoadTallyReportMis2VM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ILoadTallyReportRepository
    {
        LoadTallyReportCustCodeChangeList LoadTallyReportCustCodeChangeList(LoadTallyReportCustCodeChangeRequestVM inputParameter);
        LoadTallyReportExcelDataList LoadTallyReportExcelDataList(LoadTallyReportExcelDataRequestVM inputParameter);
        LoadTallyReportLoadDataList LoadTallyReportLoadDataList(LoadTallyReportLoadDataRequestVM inputParameter);
        LoadTallyReportMenifestList LoadTallyReportMenifestList(LoadTallyReportMenifestRequestVM inputParameter);
        /// <summary>
        /// Mis1 and Mis2 use separate request and list types, so changing one leaves the other
        /// untouched.
        /// </summary>
        LoadTallyReportMis1List LoadTallyReportMis1List(LoadTallyReportMis1RequestVM inputParameter);
        LoadTallyReportMis2List LoadTallyReportMis2List(LoadTallyReportMis2RequestVM inputParameter);
    }
}
