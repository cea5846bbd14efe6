/*
 * Runs three Oracle stored procedures from one package through Dapper and packs their ref-cursor
 * result sets into response view models. Each method builds an OracleDynamicParameters set of
 * VARCHAR2 inputs, one output ref cursor per expected result set and a 500-character ERRMSG
 * output, then calls QueryMultiple on DbConnection. The error message is checked first. When it is
 * non-null, only the response's Error is filled; otherwise each cursor is read, in the order it
 * was declared, into a list on the response. Exceptions propagate to the caller unchanged.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        /// <summary>
        /// Sends the five request values to SHOW_BRNSEL and returns its three result sets as fleet,
        /// bank and branch lists. When the procedure reports an error, the three lists stay unset
        /// and only Error carries the message, so callers must check Error before using the lists.
        /// </summary>
        public TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionList getTripRunningAuthVoucherBranchSelection(TripRunningAuthVoucherBranchSelectionRequestVM inputParameter)
        {
            try
            {
                // The error object is created up front but is attached to the response only in the
                // failure branch.
                ErrorModelcs error = new ErrorModelcs();
                TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionList responseVM = new TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionList();
                List<TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionFleetDtl> BranchSelectionFleetDtls = null;
                List<TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionBankDtl> BranchSelectionBankDtls = null;
                List<TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionBrnDtl> BranchSelectionBrnDtls = null;

                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add($":DIV", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add($":LGNBRN", inputParameter.loginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add($":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add($":ACNTRCD", inputParameter.acCntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add($":SERTYP", inputParameter.serviceType, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Keep the three cursor outputs in this order, because the Read calls below take
                // result sets one after another and map them by position. Reordering or inserting
                // a cursor here without matching the reads would map columns onto the wrong row
                // type.
                parameter.Add($":FLT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add($":BNK_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add($":BRN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // 500 is the size of the output buffer for the message the procedure writes back.
                parameter.Add($":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string sp = "CP_TEV_IBL_OBL.SHOW_BRNSEL";


                // QueryMultiple runs the procedure at once, so output values such as ERRMSG can be
                // fetched here before any result grid is read.
                var reader = DbConnection.QueryMultiple(sp, param: parameter, commandType: CommandType.StoredProcedure);
                var SQLErrorMsg = parameter.Get<string>("@ERRMSG");

                // Any non-null message counts as failure, even if the cursors also hold rows.
                // Those rows are then never read.
                if (SQLErrorMsg != null)
                    {
                    error.Status_Message = SQLErrorMsg;
                    responseVM.Error = error;
                }
                else
                {

                    // Each ToList fully reads one grid before the next Read moves on. An empty
                    // cursor gives an empty list, not null.
                    BranchSelectionFleetDtls = reader.Read<TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionFleetDtl>().ToList();
                    BranchSelectionBankDtls = reader.Read<TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionBankDtl>().ToList();
                    BranchSelectionBrnDtls = reader.Read<TripRunningAuthVoucherBranchSelectionVM.TripRunningAuthVoucherBranchSelectionBrnDtl>().ToList();
                    responseVM.branchSelectionFleetDtls = BranchSelectionFleetDtls;
                    responseVM.branchSelectionBankDtls = BranchSelectionBankDtls;
                    responseVM.branchSelectionBrnDtls = BranchSelectionBrnDtls;


                }

                return responseVM;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack trace. The catch adds no handling
                // of its own.
                throw;
            }
        }

        /// <summary>
        /// Sends division, fleet number and branch to SHOW_FLTSEL and returns two lists, GPS data
        /// and vehicle data. It follows the same error-or-data pattern as the branch selection
        /// method.
        /// </summary>
        public TripRunningAuthVoucherFleetSelectionVM.TripRunningAuthVoucherFleetSelectionList getTripRunningAuthVoucherFleetSelection(TripRunningAuthVoucherFleetSelectionRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                TripRunningAuthVoucherFleetSelectionVM.TripRunningAuthVoucherFleetSelectionList responseVM = new TripRunningAuthVoucherFleetSelectionVM.TripRunningAuthVoucherFleetSelectionList();
                List<TripRunningAuthVoucherFleetSelectionVM.TripRunningAuthVoucherFleetSelectionGPSData> fleetSelectionGPSDatas = null;
                List<TripRunningAuthVoucherFleetSelectionVM.TripRunningAuthVoucherFleetSelectionVehData> fleetSelectionVehDatas = null;
               
                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add($":DIV", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add($":FLTNO", inputParameter.fleetNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add($":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                
                // GPS cursor first, vehicle cursor second. The two reads below rely on this order.
                parameter.Add($":GPS_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add($":VEH_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add($":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string sp = "CP_TEV_IBL_OBL.SHOW_FLTSEL";


                var reader = DbConnection.QueryMultiple(sp, param: parameter, commandType: CommandType.StoredProcedure);
                var SQLErrorMsg = parameter.Get<string>("@ERRMSG");

                // As in the other methods, a reported error leaves both lists null on the
                // response.
                if (SQLErrorMsg != null)
                {
                    error.Status_Message = SQLErrorMsg;
                    responseVM.Error = error;
                }
                else
                {

                    // The grids must be read in cursor order; Dapper's grid reader is forward-only
                    // and cannot go back to an earlier grid.
                    fleetSelectionGPSDatas = reader.Read<TripRunningAuthVoucherFleetSelectionVM.TripRunningAuthVoucherFleetSelectionGPSData>().ToList();
                    fleetSelectionVehDatas = reader.Read<TripRunningAuthVoucherFleetSelectionVM.TripRunningAuthVoucherFleetSelectionVehData>().ToList();
                    responseVM.fleetSelectionGPSDatas = fleetSelectionGPSDatas;
                    responseVM.fleetSelectionVehDatas = fleetSelectionVehDatas;
                   
                }

                return responseVM;
            }
            catch (Exception ex)
            {
                // Rethrown unchanged, like the other methods.
                throw;
            }
        }


        /// <summary>
        /// Sends fleet number, fleet branch and vehicle number to SHOW_OBL and returns six lists:
        /// vehicle details, tyre inspection, vehicle inspection, two name-detail sets and stock
        /// vehicle details. A reported error leaves all six lists unset.
        /// </summary>
        public TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLList getTripRunningAuthVoucherShowOBL(TripRunningAuthVoucherShowOBLRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLList responseVM = new TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLList();
                List<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLVehDtl> voucherShowOBLVehDtls = null;
                List<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLTyrInspDtl> voucherShowOBLTyrInspDtls = null;
                List<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLVehInspDtl> voucherShowOBLVehInspDtls = null;
                List<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLNameDtl1> voucherShowOBLNameDtl1s = null;
                List<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLNameDtl2> voucherShowOBLNameDtl2s = null;
                List<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLstockVehDtl> voucherShowOBLstockVehDtls = null;

                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add($":FLTNO", inputParameter.fleetNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add($":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add($":VEHNO", inputParameter.vehNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add($":VEH_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add($":TYR_INSP_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add($":VEH_INSP_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add($":DTL_CUR1", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add($":DTL_CUR2", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // This sixth cursor is linked to the stock vehicle list only by position: the
                // sixth Read below maps it, whatever the parameter is called.
                parameter.Add($":VEN_DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);

                // The message output is added after all cursors, so the result sets keep their
                // positions one to six.
                parameter.Add($":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string sp = "CP_TEV_IBL_OBL.SHOW_OBL";


                var reader = DbConnection.QueryMultiple(sp, param: parameter, commandType: CommandType.StoredProcedure);
                var SQLErrorMsg = parameter.Get<string>("@ERRMSG");

                if (SQLErrorMsg != null)
                {
                    error.Status_Message = SQLErrorMsg;
                    responseVM.Error = error;
                }
                else
                {

                    // These six reads consume the cursors in exactly the order declared above. For
                    // example, the first read takes VEH_CUR, the second TYR_INSP_CUR, and the
                    // sixth VEN_DTL_CUR.
                    voucherShowOBLVehDtls = reader.Read<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLVehDtl>().ToList();
                    voucherShowOBLTyrInspDtls = reader.Read<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLTyrInspDtl>().ToList();
                    voucherShowOBLVehInspDtls = reader.Read<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLVehInspDtl>().ToList();
                    voucherShowOBLNameDtl1s = reader.Read<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLNameDtl1>().ToList();
                    voucherShowOBLNameDtl2s = reader.Read<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLNameDtl2>().ToList();
                    voucherShowOBLstockVehDtls = reader.Read<TripRunningAuthVoucherShowOBLVM.TripRunningAuthVoucherShowOBLstockVehDtl>().ToList();
                    responseVM.voucherShowOBLVehDtls = voucherShowOBLVehDtls;
                    responseVM.voucherShowOBLTyrInspDtls = voucherShowOBLTyrInspDtls;
                    responseVM.voucherShowOBLVehInspDtls = voucherShowOBLVehInspDtls;
                    responseVM.voucherShowOBLNameDtl1s = voucherShowOBLNameDtl1s;
                    responseVM.voucherShowOBLNameDtl2s = voucherShowOBLNameDtl2s;
                    responseVM.voucherShowOBLstockVehDtls = voucherShowOBLstockVehDtls;

                }

                // The response is returned in both branches, either carrying only Error or
                // carrying all six lists.
                return responseVM;
            }
            catch (Exception ex)
            {
                // Rethrown with the original stack trace; no logging or wrapping happens here.
                throw;
            }
        }
    }
}
