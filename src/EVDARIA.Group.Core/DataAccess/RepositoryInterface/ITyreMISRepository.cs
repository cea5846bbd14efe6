/*
 * Contract for the tyre MIS screen. It has seven calls, each mapping a request type nested in
 * TyreMISRequestVM to its own list type in TyreMISDataVM. Both sets of types are brought in by the
 * static usings.
 */
using static EVDARIA.Group.Common.RequestModel.TyreMISRequestVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TyreMISDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ITyreMISRepository
    {
        /// <summary>
        /// Even the save-vehicle call returns a data list rather than an ErrorModelcs status.
        /// </summary>
        TyreMISaveVehDataList GetTyreMISaveVehData(TyreMISaveVeh tyreMISaveVeh);

        TyreMISExportDataList GetTyreMISExportData(TyreMISExport tyreMISExport);

        TyreMISFleetDataList GetTyreMISFleetData(TyreMISFleetDetails tyreMISFleetDetails);

        TyreMISNonScanDataList GetTyreMISNonScanData(TyreMISNonScan tyreMISNonScan);

        TyreMISOthVehDataList GetTyreMISOthVehData(TyreMISOthVeh tyreMISOthVeh);

        TyreMISProcessDataList GetTyreMISProcessData(TyreMISProcess tyreMISProcess);

        TyreMISBtnDataList GetTyreMISBtnData(TyreMISBtn tyreMISBtn);
    }
}
