/*
 * Wraps procedures of the Oracle package CP_EXPENSE_VOU_PRNT behind typed methods. Each method
 * builds OracleDynamicParameters with Varchar2 inputs and a 500-character MSG output, adds a
 * RefCursor output when rows are expected, and runs the procedure through the inherited
 * DbConnection with Dapper's QueryMultiple. MSG is read right after execution: a non-null value is
 * copied into an ErrorModelcs and no rows are mapped, while a null value means the cursor is
 * mapped into the response list. The GPS and update calls return only an ErrorModelcs. Every
 * exception is rethrown unchanged to the caller.
 */
using EVDARIA.Group.Infrastructure.Repository;
using EVDARIA.SCS.Core.DataAccess.RepositoryInterface;
using EVDARIA.SCS.Core.DataAccess.ResponseViewModel;
using EVDARIA.SCS.Common.RequestModel;
using System;
using Dapper;
using Dapper.Oracle;
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Linq;
using System.Data;
using EVDARIA.Group.Infrastructure.Helper;
using EVDARIA.Group.Infrastructure;
using EVDARIA.SCS.Common.Models;
using EVDARIA.SCS.Core.DataAccess.ResponseModel;

namespace EVDARIA.SCS.Infrastructure.Repository
{
    /// <summary>
    /// Uses the DbConnection property inherited from BaseRepository for every call.
    /// </summary>
    public class TripExpenseVoucherPrintRepository : BaseRepository<TripExpenseVoucherPrintVM>, ITripExpenseVoucherPrintRepository
    {
        /// <summary>
        /// Calls DRP_BRN with a branch code and a from/to date pair, all passed as strings, and
        /// returns either the mapped rows or an error, never both.
        /// </summary>
        public TripExpenseVoucherPrintVM.TripExpenseVoucherPrintFleetDtlList getTripExpenseVoucherPrintFleetDtlData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintFleetreq inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs errorModelcs = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs();
                TripExpenseVoucherPrintVM.TripExpenseVoucherPrintFleetDtlList tripExpenseVoucherPrintFleetDtlList = new TripExpenseVoucherPrintVM.TripExpenseVoucherPrintFleetDtlList();
                // Stays null when the procedure reports a message, so callers check Error before
                // reading printFleetDtls.
                List<TripExpenseVoucherPrintVM.TripExpenseVoucherPrintFleetDtl> PrintFLEET_DTL_LST = null;
                string _gQuery;
                OracleDynamicParameters inParams = new OracleDynamicParameters();
                inParams.Add(":V_BRN", inputParameter.BranchCd, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                inParams.Add(":V_FRMDT", inputParameter.fromDt, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                inParams.Add(":V_TODT", inputParameter.toDt, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // The RefCursor output is what Dapper exposes as the first result set of the
                // reader.
                inParams.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // A size must be given for a Varchar2 output so the provider allocates a buffer.
                // Messages longer than 500 characters do not fit.
                inParams.Add(":MSG", null, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var reader = DbConnection.QueryMultiple("CP_EXPENSE_VOU_PRNT.DRP_BRN", param: inParams, commandType: CommandType.StoredProcedure);
                // Output parameter values are populated only once the command has run, so this
                // read must follow QueryMultiple.
                _gQuery = inParams.Get<string>("@MSG");
                // Any non-null message is treated as a failure, whatever its text.
                if (_gQuery != null)
                {
                    errorModelcs.Status_Message = _gQuery; tripExpenseVoucherPrintFleetDtlList.Error = errorModelcs;
                }
                else
                {
                    // Read consumes the first result set, the P_DATA cursor, and ToList
                    // materialises it before the reader goes out of scope.
                    PrintFLEET_DTL_LST = reader.Read<TripExpenseVoucherPrintVM.TripExpenseVoucherPrintFleetDtl>().ToList();
                    tripExpenseVoucherPrintFleetDtlList.printFleetDtls=PrintFLEET_DTL_LST;
                }
                return tripExpenseVoucherPrintFleetDtlList;
            }
            catch (System.Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// GET_GPS takes only a document number and has no cursor output, so the reader is never
        /// read. On success the returned ErrorModelcs has a null Status_Message, and that null is
        /// the only success signal.
        /// </summary>
        public EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs getTripExpenseVoucherPrintGPSData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintGPSreq inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs errorModelcs = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs();
                OracleDynamicParameters inParams = new OracleDynamicParameters();
                inParams.Add(":V_DOCNO", inputParameter.docNo, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                inParams.Add(":MSG", null, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string _Query = "CP_EXPENSE_VOU_PRNT.GET_GPS";
                string _gQuery;
                var reader = DbConnection.QueryMultiple(_Query, param: inParams, commandType: CommandType.StoredProcedure);
                _gQuery = inParams.Get<string>("@MSG");
                if (_gQuery != null)
                {
                	// An ErrorModelcs is always returned. Only this assignment makes it carry a
                	// message.
                	errorModelcs.Status_Message = _gQuery; 
                }
                return errorModelcs;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as the fleet method, but keyed by a single reference id against BTN_EXCEL,
        /// with rows mapped to TripExpenseVoucherPrintExcel.
        /// </summary>
        public TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelList getTripExpenseVoucherPrintExcelData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintExcelreq inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs errorModelcs = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs();
                TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelList tripExpenseVoucherPrintExcelList = new TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelList();
                List<TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcel> PrintExel_LST = null;
                string _gQuery;
                OracleDynamicParameters inParams = new OracleDynamicParameters();
                inParams.Add(":V_REFID", inputParameter.refId, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                inParams.Add(":P_DATA", null, mappingType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                inParams.Add(":MSG", null, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var reader = DbConnection.QueryMultiple("CP_EXPENSE_VOU_PRNT.BTN_EXCEL", param: inParams, commandType: CommandType.StoredProcedure);
                _gQuery = inParams.Get<string>("@MSG");
                if (_gQuery != null)
                {
                    // On a message, printExcels is left unset and only Error is filled.
                    errorModelcs.Status_Message = _gQuery; tripExpenseVoucherPrintExcelList.Error = errorModelcs;
                }
                else
                {
                    PrintExel_LST = reader.Read<TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcel>().ToList();
                    tripExpenseVoucherPrintExcelList.printExcels = PrintExel_LST;
                }
                return tripExpenseVoucherPrintExcelList;
            }
            catch (System.Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Runs BTN_UPD for one reference id and reports only its message. A null Status_Message on
        /// the returned model is the sole indication that the update raised no message.
        /// </summary>
        public EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs getTripExpenseVoucherPrintUpdateData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintUpdatereq inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs errorModelcs = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs();
                OracleDynamicParameters inParams = new OracleDynamicParameters();
                inParams.Add(":V_REFID", inputParameter.refId, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                inParams.Add(":MSG", null, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                string _gQuery;
                string _Query = "CP_EXPENSE_VOU_PRNT.BTN_UPD";
                // The reader is not consumed because this procedure declares no cursor output.
                var reader = DbConnection.QueryMultiple(_Query, param: inParams, commandType: CommandType.StoredProcedure);
                _gQuery = inParams.Get<string>("@MSG");
                if (_gQuery != null)
                {                	
                    errorModelcs.Status_Message = _gQuery; 
                }
                return errorModelcs;
            }
            catch (System.Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Reuses the Excel request type for its reference id, but binds it as P_REFID and reads
        /// the rows from the O_CUR_MAP_DATA cursor of MAP_DATA.
        /// </summary>
        public TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelMapData getTripExpenseVoucherPrintMapData(TripExpenseVoucherPrintRequestVM.TripExpenseVoucherPrintExcelreq inputParameter)
        {
            try
            {
                EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs errorModelcs = new EVDARIA.Group.Core.DataAccess.ResponseViewModel.ErrorModelcs();
                TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelMapData tripExpenseVoucherPrintExcelMapData = new TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelMapData();
                List<TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelMapDataList> PrintExelMapDataLst = null;
                string _gQuery;
                OracleDynamicParameters inParams = new OracleDynamicParameters();
                inParams.Add(":P_REFID", inputParameter.refId, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                inParams.Add(":O_CUR_MAP_DATA", null, mappingType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                inParams.Add(":MSG", null, mappingType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // The parameter names here differ from the Excel call, so they must match the
                // MAP_DATA signature rather than BTN_EXCEL's.
                var reader = DbConnection.QueryMultiple("CP_EXPENSE_VOU_PRNT.MAP_DATA", param: inParams, commandType: CommandType.StoredProcedure);
                _gQuery = inParams.Get<string>("@MSG");
                if (_gQuery != null)
                {
                    errorModelcs.Status_Message = _gQuery; 
                    tripExpenseVoucherPrintExcelMapData.Error = errorModelcs;
                }
                else
                {
                    // The only cursor output is O_CUR_MAP_DATA, so the first result set read here
                    // is that cursor.
                    PrintExelMapDataLst = reader.Read<TripExpenseVoucherPrintVM.TripExpenseVoucherPrintExcelMapDataList>().ToList();
                    tripExpenseVoucherPrintExcelMapData.tripExpenseVoucherPrintExcelMapDataLists = PrintExelMapDataLst;
                }
                // The result holds either Error or tripExpenseVoucherPrintExcelMapDataLists,
                // depending on whether MSG came back non-null.
                return tripExpenseVoucherPrintExcelMapData;
            }
            catch (System.Exception)
            {

                throw;
            }
        }
    }
}
