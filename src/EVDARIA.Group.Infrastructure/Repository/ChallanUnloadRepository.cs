/*
 * Wraps two Oracle stored procedures of the CP_CHALLAN_UNLD package behind the challan-unload
 * repository interface, calling them through Dapper on the DbConnection inherited from
 * BaseRepository. GetChallanMinNo sends five lookup strings to CHL_NO and either returns the
 * procedure's MSG text as an error with status code 202 or maps its four ref-cursor result sets
 * into typed lists. SaveChallanUnload flattens a header and its detail rows into scalar parameters
 * and parallel PL/SQL associative arrays for BTN_SAVE, then turns the returned MSG into a 200 or
 * 202 status. The two methods share no state apart from the connection, and both let any database
 * exception reach the caller unchanged.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Holds no fields of its own; every call builds its own parameter set and result objects, so
    /// nothing carries over from one call to the next.
    /// </summary>
    public class ChallanUnloadRepository : BaseRepository<ChallanUnloadDataVM>, IChallanUnloadRepository
    {
        /// <summary>
        /// Returns a ChallanMiniNoDataList that holds either an Error (when the procedure reports a
        /// message) or the four cursor lists, never both, because the two branches below are
        /// exclusive.
        /// </summary>
        public ChallanUnloadDataVM.ChallanMiniNoDataList GetChallanMinNo(ChallanUnloadRequestVM.ChallanMiniNo challanMiniNo)
        { 

           
            // The try/catch only rethrows with a bare throw, which keeps the original stack trace,
            // so Oracle and Dapper exceptions propagate exactly as raised.
            try
            {
               

                // Used only on the message branch; on success result.Error is never assigned.
                ErrorModelcs errorModel = new ErrorModelcs();
                ChallanUnloadDataVM.ChallanMiniNoDataList result = new ChallanUnloadDataVM.ChallanMiniNoDataList();
                // These empty lists are placeholders that the success branch replaces with the
                // Read results; on the message branch they are discarded and the result's list
                // properties are left unassigned.
                var challanMiniNoPData = new List<ChallanUnloadDataVM.ChallanMiniNoPData>();
                var challanMiniNoRData = new List<ChallanUnloadDataVM.ChallanMiniNoRData>();
                var challanMiniNoSData = new List<ChallanUnloadDataVM.ChallanMiniNoSData>();
                var challanMiniNoTData = new List<ChallanUnloadDataVM.ChallanMiniNoTData>();

                // Parameter order and names must match the signature of CP_CHALLAN_UNLD.CHL_NO,
                // since Oracle binds these by the names and types given here.
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // All five inputs are bound as Varchar2, so whatever the request carries is passed
                // as text and any conversion is left to the procedure.
                parameters.Add(":V_RDR", (object)challanMiniNo.V_RDR, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", (object)challanMiniNo.V_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRMBRN", (object)challanMiniNo.V_FRMBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLNNO", (object)challanMiniNo.V_CLNNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNBRN", (object)challanMiniNo.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);

                // The four output ref cursors become the result sets that QueryMultiple exposes,
                // in the order the procedure opens them: P, R, S, then T.
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":R_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":S_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":T_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // Output text from the procedure, sized at 500 characters; its presence decides
                // which branch runs below.
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                var spName = "CP_CHALLAN_UNLD.CHL_NO";
                // QueryMultiple runs the procedure once and returns a reader positioned on the
                // first cursor; the cursors are only mapped later, when Read is called.
                var grid = DbConnection.QueryMultiple(
                          spName, param: parameters,
                          commandType: CommandType.StoredProcedure);
                // Any non-null MSG, whatever its text, is treated as a failure; a null MSG is the
                // only signal of success.
                string _Message = parameters.Get<string>("@MSG");
                if (_Message is not null)
                {

                    // Copies the procedure's text verbatim, so callers see the database's own
                    // wording rather than a translated message.
                    errorModel.Status_Message = _Message;
                    // The code is a string, not a number, and this method has no other value for
                    // it.
                    errorModel.Status_Code = "202";
                    result.Error = errorModel;
                }
                else
                {
                     // Each Read consumes the next result set, so these four calls must stay in
                     // this order to line up with P_DATA, R_DATA, S_DATA and T_DATA; swapping two
                     // would map rows onto the wrong type. For example, moving the R read first
                     // would fill ChallanMiniNoRData from the P cursor's columns.
                     challanMiniNoPData = grid.Read<ChallanUnloadDataVM.ChallanMiniNoPData>().ToList();
                     challanMiniNoRData = grid.Read<ChallanUnloadDataVM.ChallanMiniNoRData>().ToList();
                     challanMiniNoSData = grid.Read<ChallanUnloadDataVM.ChallanMiniNoSData>().ToList();
                     challanMiniNoTData = grid.Read<ChallanUnloadDataVM.ChallanMiniNoTData>().ToList();

                    // Assigns the mapped lists to the result; an empty cursor gives an empty list,
                    // not null.
                    result.challanMiniNoPDatas = challanMiniNoPData;
                    result.challanMiniNoRDatas = challanMiniNoRData;
                    result.challanMiniNoSDatas = challanMiniNoSData;
                    result.challanMiniNoTDatas = challanMiniNoTData;
                }
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends one challan header plus its detail rows to BTN_SAVE in a single call and reports
        /// the outcome as an ErrorModelcs, whose Status_Code is "200" only when the procedure's
        /// message contains the success phrase.
        /// </summary>
        public ErrorModelcs SaveChallanUnload(ChallanUnloadRequestVM.ChallanUnloadSave challanUnloadSave)
        {
            // As in the lookup method, the catch only rethrows, preserving the stack trace.
            try
            {
                ErrorModelcs errorModel = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();

                // One array per detail column; each stays null when there are no detail rows, and
                // a null is then bound as the associative-array value.
                int[] V_SRNO = null;
                double[] V_SQNT = null;
                double[] V_SVAL = null;
                double[] V_DVAL = null;
                int[] V_GOODS = null;
                string[] V_FRMBRN = null;
                string[] V_CNSNO = null;
                string[] V_CNSDT = null;
                double[] V_CHGWT = null;
                int[] V_RCVD_PKGS = null;
                string[] V_ALL = null;
                string[] V_DAMAGE = null;
                string[] V_SHORT = null;
                int[] V_PKG = null;
                string[] V_CNSTO = null;
                string[] V_CCD = null;
                string[] V_RTCODE = null;
                string[] V_RMKS = null;
                string[] V_POD_RMKS = null;
                string[] V_MNF_BRN = null;
                string[] V_MNF_NO = null;
                string[] V_MNF_DT = null;
                string[] V_MNFTO = null;
                string[] V_PCKBRN = null;
                string[] V_PCKDT = null;
                string[] V_ITEMNO = null;
                string[] V_EXDT = null;
                int[] V_QUAN = null;
                int[] V_PKGS = null;
                string[] V_INVNO = null;
                int[] V_SHT = null;

                // Both a null list and an empty list skip the projection, so BTN_SAVE receives
                // null for every array parameter in either case.
                if (challanUnloadSave.challanUnloadSaveDatas != null && challanUnloadSave.challanUnloadSaveDatas.Count > 0)
                {
                    // Each array is projected from the same list in the same order, so index i of
                    // every array describes the same detail row. With two rows whose V_SRNO values
                    // are 1 and 2, V_SRNO becomes [1, 2] and V_SQNT becomes [row1.V_SQNT,
                    // row2.V_SQNT], giving the procedure aligned columns of equal length.
                    V_SRNO = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_SRNO).ToArray();
                    V_SQNT = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_SQNT).ToArray();
                    V_SVAL = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_SVAL).ToArray();
                    V_DVAL = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_DVAL).ToArray();
                    V_GOODS = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_GOODS).ToArray();
                    V_FRMBRN = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_FRMBRN).ToArray();
                    V_CNSNO = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_CNSNO).ToArray();
                    V_CNSDT = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_CNSDT).ToArray();
                    V_CHGWT = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_CHGWT).ToArray();
                    V_RCVD_PKGS = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_RCVD_PKGS).ToArray();
                    V_ALL = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_ALL).ToArray();
                    V_DAMAGE = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_DAMAGE).ToArray();
                    V_SHORT = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_SHORT).ToArray();
                    V_PKG = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_PKG).ToArray();
                    V_CNSTO = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_CNSTO).ToArray();
                    V_CCD = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_CCD).ToArray();
                    V_RTCODE = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_RTCODE).ToArray();
                    V_RMKS = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_RMKS).ToArray();
                    V_POD_RMKS = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_POD_RMKS).ToArray();
                    V_MNF_BRN = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_MNF_BRN).ToArray();
                    V_MNF_NO = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_MNF_NO).ToArray();
                    V_MNF_DT = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_MNF_DT).ToArray();
                    V_MNFTO = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_MNFTO).ToArray();
                    V_PCKBRN = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_PCKBRN).ToArray();
                    V_PCKDT = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_PCKDT).ToArray();
                    V_ITEMNO = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_ITEMNO).ToArray();
                    V_EXDT = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_EXDT).ToArray();
                    V_QUAN = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_QUAN).ToArray();
                    V_PKGS = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_PKGS).ToArray();
                    V_INVNO = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_INVNO).ToArray();
                    V_SHT = challanUnloadSave.challanUnloadSaveDatas.Select(s => s.V_SHT).ToArray();
                }
                // Header values that appear once per challan are bound as scalar Varchar2 inputs.
                parameters.Add(":LGNBRN", (object)challanUnloadSave.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REGN", (object)challanUnloadSave.V_REGN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CNTR", (object)challanUnloadSave.V_CNTR, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACNTR", (object)challanUnloadSave.V_ACNTR, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":LGNUSR", (object)challanUnloadSave.LGNUSR, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLNBRN", (object)challanUnloadSave.V_CLNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLNDT", (object)challanUnloadSave.V_CLNDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LORRY", (object)challanUnloadSave.V_LORRY, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_VNDR", (object)challanUnloadSave.V_VNDR, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_NAKANO", (object)challanUnloadSave.V_NAKANO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_NAKADT", (object)challanUnloadSave.V_NAKADT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_NAKABRN", (object)challanUnloadSave.V_NAKABRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ARVLDT", (object)challanUnloadSave.V_ARVLDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ARVLTM", (object)challanUnloadSave.V_ARVLTM, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CLNNO", (object)challanUnloadSave.V_CLNNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_UNLDT", (object)challanUnloadSave.V_UNLDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_RDR", (object)challanUnloadSave.V_RDR, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameters.Add(":V_LHCNO", (object)challanUnloadSave.V_LHCNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_LHCDT", (object)challanUnloadSave.V_LHCDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                // V_RD is the only scalar bound as Decimal; every other header field goes in as
                // Varchar2.
                parameters.Add(":V_RD", (object)challanUnloadSave.V_RD, OracleMappingType.Decimal, ParameterDirection.Input);

                // The detail arrays are bound as PL/SQL associative arrays with element types
                // following the C# arrays: int arrays as Decimal, double arrays as BinaryDouble
                // and string arrays as Varchar2. Changing a row property's type means changing its
                // mapping type here to keep the bind consistent with the procedure signature.
                parameters.Add(":V_SRNO", V_SRNO, OracleMappingType.Decimal, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_SQNT", V_SQNT, OracleMappingType.BinaryDouble, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_SVAL", V_SVAL, OracleMappingType.BinaryDouble, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_DVAL", V_DVAL, OracleMappingType.BinaryDouble, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_GOODS", V_GOODS, OracleMappingType.Decimal, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // V_FRMBRN here is the per-row array, separate from any scalar of the same name
                // used by GetChallanMinNo.
                parameters.Add(":V_FRMBRN", V_FRMBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_CNSNO", V_CNSNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_CNSDT", V_CNSDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_CHGWT", V_CHGWT, OracleMappingType.BinaryDouble, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_RCVD_PKGS", V_RCVD_PKGS, OracleMappingType.Decimal, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_ALL", V_ALL, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_DAMAGE", V_DAMAGE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_SHORT", V_SHORT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_PKG", V_PKG, OracleMappingType.Decimal, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_CNSTO", V_CNSTO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_CCD", V_CCD, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_RTCODE", V_RTCODE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_RMKS", V_RMKS, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_POD_RMKS", V_POD_RMKS, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_MNF_BRN", V_MNF_BRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_MNF_NO", V_MNF_NO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_MNF_DT", V_MNF_DT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_MNFTO", V_MNFTO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_PCKBRN", V_PCKBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_PCKDT", V_PCKDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_ITEMNO", V_ITEMNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_EXDT", V_EXDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_QUAN", V_QUAN, OracleMappingType.Decimal, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_PKGS", V_PKGS, OracleMappingType.Decimal, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_INVNO", V_INVNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_SHT", V_SHT, OracleMappingType.Decimal, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // The only output of BTN_SAVE; no cursors are declared, so the reader returned by
                // QueryMultiple carries no result sets that this method uses.
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var spName = "CP_CHALLAN_UNLD.BTN_SAVE";
                // The using declaration disposes the reader when the method returns, and the
                // procedure has already run by the time MSG is read below.
                using var grid = DbConnection.QueryMultiple(
                          spName, param: parameters,
                          commandType: CommandType.StoredProcedure);
                // A null MSG makes the Contains call below throw, and the catch passes that
                // exception on to the caller.
                string _Message = parameters.Get<string>("@MSG");



                // The success test is a case-sensitive substring match, so any message containing
                // "Record Saved Successfully" yields "200" and every other text yields "202".
                if (_Message.Contains("Record Saved Successfully") == false)
                {
                    errorModel.Status_Code = "202";
                }
                else
                {
                    errorModel.Status_Code = "200";
                }
                // The full procedure message is returned for both status codes; ToString on a
                // string returns the same text.
                errorModel.Status_Message = _Message.ToString();

                return errorModel;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
