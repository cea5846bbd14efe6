/*
 * Runs two procedures of the CP_TEV_IBL_OBL Oracle package through Dapper on the shared
 * DbConnection. The show-button read sends scalar filters plus per-row request values as PL/SQL
 * associative arrays and maps the returned ref cursor into view-model rows. The save check sends
 * four scalars and returns only the procedure's message. Both treat a non-null ERRMSG output as
 * failure and carry it back in an ErrorModelcs instead of throwing.
 */
using Dapper;
using Dapper.Oracle;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;


using static Dapper.SqlMapper;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.TripRunningAuthVoucherBranchSelectionVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        public TripRunningAuthVoucherShowBtnIBLVM.TripRunningAuthVoucherShowBtnIBLList getTripRunningAuthVoucherShowBtnIBLData(TripRunningAuthVoucherShowBtnIBLRequestVM inputParameter)
        {
            try
            {
                // These arrays stay null when the request list is null or empty, so the array
                // parameters are then bound with no values.
                string[] v_CLNNO = null;
                string[] v_FRMBRN = null;
                string[] v_CLNDT = null;
                string[] v_TOBRN = null;

                if (inputParameter.voucherShowBtnIBLReqlists != null && inputParameter.voucherShowBtnIBLReqlists.Count > 0)
                {
                    // All four arrays are projected from the same list in the same order, so
                    // element i of each comes from the same request row.
                    v_CLNNO = inputParameter.voucherShowBtnIBLReqlists.Select(s => s.V_CLNNO).ToArray();
                    v_FRMBRN = inputParameter.voucherShowBtnIBLReqlists.Select(s => s.V_FRMBRN).ToArray();
                    v_CLNDT = inputParameter.voucherShowBtnIBLReqlists.Select(s => s.V_CLNDT).ToArray();
                    v_TOBRN = inputParameter.voucherShowBtnIBLReqlists.Select(s => s.V_TOBRN).ToArray();
                }

                ErrorModelcs objMod = new ErrorModelcs();
                TripRunningAuthVoucherShowBtnIBLVM.TripRunningAuthVoucherShowBtnIBLList dt = new TripRunningAuthVoucherShowBtnIBLVM.TripRunningAuthVoucherShowBtnIBLList();
                List<TripRunningAuthVoucherShowBtnIBLVM.TripRunningAuthVoucherShowBtnIBL> VoucherShowBtnIBLList = null;
                var oraPara = new OracleDynamicParameters();

                oraPara.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                oraPara.Add(":LGNBRN", inputParameter.loginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                oraPara.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oraPara.Add(":PICK_NO", inputParameter.pickNo, OracleMappingType.Varchar2, ParameterDirection.Input);

                // PLSQLAssociativeArray binds each string array as a PL/SQL index-by table rather
                // than as a single value.
                oraPara.Add(":V_CLNNO", v_CLNNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oraPara.Add(":V_FRMBRN", v_FRMBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oraPara.Add(":V_CLNDT", v_CLNDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oraPara.Add(":V_TOBRN", v_TOBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                oraPara.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // The size of 500 caps the length of the message the procedure can return.
                oraPara.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var results = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.SHOWBTN_IBL", oraPara, commandType: CommandType.StoredProcedure);
                var errMsg = oraPara.Get<string>("@ERRMSG");

                // A non-null message means the procedure reported a problem; the cursor is then
                // left unread and voucherShowBtnIBLs keeps whatever the new list object holds.
                if (errMsg != null)
                {
                    objMod.Status_Message = errMsg;
                    dt.Error = objMod;
                }
                else
                {
                    // Passing true buffers all rows into memory before ToList, so the result is
                    // complete before the method returns.
                    VoucherShowBtnIBLList = results.Read<TripRunningAuthVoucherShowBtnIBLVM.TripRunningAuthVoucherShowBtnIBL>(true).ToList();
                    dt.voucherShowBtnIBLs = VoucherShowBtnIBLList;
                }

                return dt;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so callers see the Oracle
                // or Dapper exception unchanged.
                throw;
            }

        }

        /// <summary>
        /// Asks SAVE_CHK whether the fleet, branch and driver values can be saved, returning an
        /// ErrorModelcs whose Status_Message holds any message from the procedure.
        /// </summary>
        public ErrorModelcs TripRunningAuthVoucherSaveCheck(TripRunningAuthVoucherSaveCheckRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs objMod = new ErrorModelcs();
                var oraPara = new OracleDynamicParameters();

                oraPara.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                oraPara.Add(":DRVR1", inputParameter.driver1, OracleMappingType.Varchar2, ParameterDirection.Input);
                oraPara.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                oraPara.Add(":TOBRN", inputParameter.toBranch, OracleMappingType.Varchar2, ParameterDirection.Input);               
                oraPara.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // The procedure gives back no cursor, only ERRMSG, so the grid reader is disposed
                // right after the call and never read.
                var results = DbConnection.QueryMultiple("cp_tev_ibl_obl.SAVE_CHK", oraPara, commandType: CommandType.StoredProcedure);
                results.Dispose();
                var errMsg = oraPara.Get<string>("@ERRMSG");

                // When the message is null, Status_Message stays unset, so a fresh ErrorModelcs
                // with no message stands for a passed check.
                if (errMsg != null)
                {
                    objMod.Status_Message = errMsg;
                }



                return objMod;
            }
            catch (Exception)
            {

                throw;
            }



        }



    }



}
