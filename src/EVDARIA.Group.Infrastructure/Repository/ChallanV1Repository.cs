/*
 * Calls the stored procedures of the CP_OUTGOING_CHALLAN Oracle package, one public method per
 * procedure. Each method copies its request object into OracleDynamicParameters and runs the
 * procedure through the inherited DbConnection with Dapper's QueryMultiple. It then reads the
 * scalar output parameters and, where the procedure returns ref cursors, the result sets in their
 * declared order. Every method treats a non-null MSG output as a refusal and reports it through
 * ErrorModelcs with status code 202; otherwise it fills the response model and sets a success or
 * no-data status. The class declares no fields, so each call builds its own parameter set and the
 * methods can be called in any order.
 */
using EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// The only database handle used is the DbConnection inherited from
    /// BaseRepository&lt;ChallanV1DataVM&gt;; nothing is carried from one call to the next.
    /// </summary>
    public class ChallanV1Repository : BaseRepository<ChallanV1DataVM>, IChallanV1Repository
    {

        /// <summary>
        /// Runs LOAD_DATA for the login user and branch and returns the V_CHLNO, V_FLAG and
        /// P_CLNSRNO values it produces. The procedure hands everything back through output
        /// parameters, so no result set is read.
        /// </summary>
        public ChallanV1DataVM.ChallanPageLoadData GetChallanLoadData(ChallanLoad challanLoad)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                ChallanV1DataVM.ChallanPageLoadData challanPageLoadData = new ChallanV1DataVM.ChallanPageLoadData();
                DataTable data = new DataTable();

                OracleDynamicParameters para = new OracleDynamicParameters();
                para.Add(":LGNUSR", challanLoad.LGNUSR, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":LGNBRN", challanLoad.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                // A Varchar2 output needs an explicit size (100 or 500 characters here) so the
                // provider can allocate a buffer for it; the Int32 output has a fixed width and
                // takes none.
                para.Add(":V_FLAG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 100);
                para.Add(":V_CHLNO", null, OracleMappingType.Varchar2, ParameterDirection.Output, 100);
                para.Add(":P_CLNSRNO", null, OracleMappingType.Int32, ParameterDirection.Output);
                para.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // The procedure runs during this call; the returned reader is left unread because
                // every value comes from the output parameters below.
                var multi = DbConnection.QueryMultiple("CP_OUTGOING_CHALLAN.LOAD_DATA", para, null, null, CommandType.StoredProcedure);
                // Outputs are fetched after execution; P_CLNSRNO is read as int, so the
                // procedure's value must fit in Int32.
                string V_CHLNO = para.Get<string>("@V_CHLNO");
                string V_FLAG = para.Get<string>("@V_FLAG");
                int P_CLNSRNO = para.Get<int>("@P_CLNSRNO");
                string msg = para.Get<string>("@MSG");
                // Any non-null MSG counts as a refusal: the status becomes 202 with the
                // procedure's own text, and the three loaded values are not copied, so they stay
                // unset on the response.
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    challanPageLoadData.Error = errorModelcs;
                }
                else
                {                   
                    // Success path only: the loaded values are copied here and the status is fixed
                    // at 200 with SUCCESS.
                    challanPageLoadData.V_CHLNO = V_CHLNO;
                    challanPageLoadData.P_CLNSRNO = P_CLNSRNO;
                    challanPageLoadData.V_FLAG = V_FLAG;
                    errorModelcs.Status_Code = "200";
                    errorModelcs.Status_Message = "SUCCESS";
                    challanPageLoadData.Error = errorModelcs;
                }

                return challanPageLoadData;
            }
            catch (Exception e)
            {
                // throw; rethrows the original exception with its stack trace, so database and
                // mapping errors reach the caller unchanged; the same holds for every catch block
                // in this class.
                throw;
            }
        }

        /// <summary>
        /// Saves an outgoing challan through BTN_SAVE. The header fields go as scalars and the
        /// consignment rows as thirteen PL/SQL associative arrays, one per column. The result is
        /// only a status: 202 with the procedure's message, or 200 with SUCCESS.
        /// </summary>
        public ErrorModelcs SaveOutGoingChallan(ChallanOutgoingSave challanOutgoingSave)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();

                OracleDynamicParameters para = new OracleDynamicParameters();

                // Each array stays null unless the request carries at least one consignment row. A
                // null or empty challanOutGoingSaveDatas list therefore sends all thirteen arrays
                // as null values.
                int[] V_PART_PKGS = null;
                double[] V_ACTWT = null;
                string[] V_CNSNO = null;
                string[] V_CNSDT = null;
                string[] V_CNSBRN = null;
                int[] V_PKGCNS = null;
                int[] V_GDSCD = null;
                double[] V_CHGWT = null;
                string[] V_CNSTO = null;
                string[] V_CNS_POS = null;
                string[] V_EWAYNO = null;
                string[] V_EWAYFRM = null;
                string[] V_EWAYUPTO = null;

                #region CONSIGNMENT DATA

                // The list is split column by column. Element i of every array comes from row i,
                // so all thirteen arrays have the same length and the rows line up by index. For
                // example, with two rows, V_CNSNO[1], V_ACTWT[1] and V_EWAYNO[1] all describe the
                // second consignment.
                if (challanOutgoingSave.challanOutgoingSaveDatas != null && challanOutgoingSave.challanOutgoingSaveDatas.Count > 0)
                {
                    V_PART_PKGS = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_PART_PKGS).ToArray();
                    V_ACTWT = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_ACTWT).ToArray();
                    V_CNSNO = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_CNSNO).ToArray();
                    V_CNSDT = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_CNSDT).ToArray();
                    V_CNSBRN = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_CNSBRN).ToArray();
                    V_PKGCNS = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_PKGCNS).ToArray();
                    V_GDSCD = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_GDSCD).ToArray();
                    V_CHGWT = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_CHGWT).ToArray();
                    V_CNSTO = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_CNSTO).ToArray();
                    V_CNS_POS = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_CNS_POS).ToArray();
                    V_EWAYNO = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_EWAYNO).ToArray();
                    V_EWAYFRM = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_EWAYFRM).ToArray();
                    V_EWAYUPTO = challanOutgoingSave.challanOutgoingSaveDatas.Select(s => s.V_EWAYUPTO).ToArray();
                }

                #endregion

                #region INPUT DATA

                // Header values keep the request's own types: ACT_WT and CHG_WT go as Double and
                // V_TOTCNS as Int32, while dates such as V_CHLDT and V_LHCTCSDT are passed as text
                // rather than as DATE values.
                para.Add(":LGNBRN", challanOutgoingSave.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_CHLNO", challanOutgoingSave.V_CHLNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_CHLDT", challanOutgoingSave.V_CHLDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":DISP_MOD", challanOutgoingSave.DISP_MOD, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_ARVL_TYP", challanOutgoingSave.V_ARVL_TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_LDGRMKS", challanOutgoingSave.V_LDGRMKS, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_BRN", challanOutgoingSave.V_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":ACT_WT", challanOutgoingSave.ACT_WT, OracleMappingType.Double, ParameterDirection.Input);
                para.Add(":V_BRNTO", challanOutgoingSave.V_BRNTO, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_EMPCD", challanOutgoingSave.V_EMPCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_REGN", challanOutgoingSave.V_REGN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_CNTR", challanOutgoingSave.V_CNTR, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_ACNTR", challanOutgoingSave.V_ACNTR, OracleMappingType.Varchar2, ParameterDirection.Input);
                // V_TOTCNS is taken from the request as given; it is not counted from the
                // consignment rows sent in the arrays below.
                para.Add(":V_TOTCNS", challanOutgoingSave.V_TOTCNS, OracleMappingType.Int32, ParameterDirection.Input);
                para.Add(":CHG_WT", challanOutgoingSave.CHG_WT, OracleMappingType.Double, ParameterDirection.Input);
                para.Add(":LGNUSR", challanOutgoingSave.LGNUSR, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_REGIS", challanOutgoingSave.V_REGIS, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":TO_CTY", challanOutgoingSave.TO_CTY, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_DRVMOB", challanOutgoingSave.V_DRVMOB, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_LHCTCSNO", challanOutgoingSave.V_LHCTCSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_LHCTCSDT", challanOutgoingSave.V_LHCTCSDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_TCSBRN", challanOutgoingSave.V_TCSBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_LHCSTN", challanOutgoingSave.V_LHCSTN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_LHCSTN_NM", challanOutgoingSave.V_LHCSTN_NM, OracleMappingType.Varchar2, ParameterDirection.Input);
                // PLSQLAssociativeArray binds each .NET array as a single index-by table argument.
                // The mapping type (Int32, Double or Varchar2) must match the element type chosen
                // in the Select calls above.
                para.Add(":V_PART_PKGS", V_PART_PKGS, OracleMappingType.Int32, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_ACTWT", V_ACTWT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_CNSNO", V_CNSNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_CNSDT", V_CNSDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_CNSBRN", V_CNSBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_PKGCNS", V_PKGCNS, OracleMappingType.Int32, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_GDSCD", V_GDSCD, OracleMappingType.Int32, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_CHGWT", V_CHGWT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_CNSTO", V_CNSTO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_CNS_POS", V_CNS_POS, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_EWAYNO", V_EWAYNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_EWAYFRM", V_EWAYFRM, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                para.Add(":V_EWAYUPTO", V_EWAYUPTO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // MSG is the only output; the procedure returns no challan number or row count to
                // this method.
                para.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                #endregion

                // The save runs inside QueryMultiple even though no result set is read; success is
                // judged here only from MSG.
                var multi = DbConnection.QueryMultiple("CP_OUTGOING_CHALLAN.BTN_SAVE", para, null, null, CommandType.StoredProcedure);
                string msg = para.Get<string>("@MSG");
                // As in the other methods, a non-null MSG becomes status 202 carrying the
                // procedure's text.
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                }
                return errorModelcs;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls BRNMUST_DATA_OK with the destination and login branch, transport type, the
        /// V_BRNACT number and a text date range. It returns state, city and consignment lists, an
        /// RF list for most destination codes, and the P_STATE scalar.
        /// </summary>
        public ChallanV1DataVM.ChallanOutGoingBRNMustList ChallanOutGoingBRNMustData(ChallanOutGoingBRNMust challanOutGoingBRNMust)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                ChallanV1DataVM.ChallanOutGoingBRNMustList challanOutGoingBRNMustList = new ChallanV1DataVM.ChallanOutGoingBRNMustList();
                List<ChallanV1DataVM.ChallanOutGoingBRNMustSData> StateData = null;
                List<ChallanV1DataVM.ChallanOutGoingBRNMustRData> CityData = null;
                List<ChallanV1DataVM.ChallanOutGoingBRNMustPData> CnsData = null;
                List<ChallanV1DataVM.ChallanOutGoingBRNMustRFData> RFData = null;
                DataTable data = new DataTable();

                OracleDynamicParameters para = new OracleDynamicParameters();
                para.Add(":V_BRNTO", challanOutGoingBRNMust.V_BRNTO, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":LGNBRN", challanOutGoingBRNMust.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":TPT_TYP", challanOutGoingBRNMust.TPT_TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_BRNACT", challanOutGoingBRNMust.V_BRNACT, OracleMappingType.Int32, ParameterDirection.Input);
                para.Add(":LGNUSR", challanOutGoingBRNMust.LGNUSR, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_FRMDT", challanOutGoingBRNMust.V_FRMDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_TODT", challanOutGoingBRNMust.V_TODT, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Four ref cursor outputs are declared; the Read calls below take the result sets
                // in this same order.
                para.Add(":S_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                para.Add(":R_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                para.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                para.Add(":REFC", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                para.Add(":P_STATE", null, OracleMappingType.Varchar2, ParameterDirection.Output, 100);
                para.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // The using declaration keeps the grid reader open until the method returns, which
                // is after all the Read calls.
                using var multi = DbConnection.QueryMultiple("CP_OUTGOING_CHALLAN.BRNMUST_DATA_OK", para, null, null, CommandType.StoredProcedure);

                // P_STATE is read before the MSG check and is copied to the response on both
                // paths.
                string P_STATE = para.Get<string>("@P_STATE");
                string msg = para.Get<string>("@MSG");
                // On a non-null MSG no cursor is read and every list on the response stays unset.
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    challanOutGoingBRNMustList.Error = errorModelcs;
                }
                else
                {
                    // The grid reader hands out result sets strictly in sequence, so these three
                    // reads take S_DATA, R_DATA and P_DATA in turn. Swapping any two would map
                    // rows into the wrong type.
                    StateData = multi.Read<ChallanV1DataVM.ChallanOutGoingBRNMustSData>().ToList();
                    CityData = multi.Read<ChallanV1DataVM.ChallanOutGoingBRNMustRData>().ToList();
                    CnsData = multi.Read<ChallanV1DataVM.ChallanOutGoingBRNMustPData>().ToList();


                    // The fourth set (REFC) is read only when V_BRNTO is neither "CAL" nor "AKRT".
                    // The comparison is exact and case-sensitive, so "cal" still takes this
                    // branch. For those two codes challanOutGoingBRNMustRFDatas stays unset.
                    if (challanOutGoingBRNMust.V_BRNTO != "CAL" && challanOutGoingBRNMust.V_BRNTO != "AKRT")
                    {
                        RFData = multi.Read<ChallanV1DataVM.ChallanOutGoingBRNMustRFData>().ToList();
                        // An empty RF list records a 200 no-data message but does not stop the
                        // checks that follow.
                        if(RFData.Count == 0)
                        {
                            errorModelcs.Status_Message = "No Data Found For RF Data";
                            errorModelcs.Status_Code = "200";
                        }
                        else
                        {
                            challanOutGoingBRNMustList.challanOutGoingBRNMustRFDatas = RFData;
                        }                      
                                               
                    }

                    // The empty checks run in the order RF, state, city, consignments, and each
                    // one overwrites Status_Message, so only the last empty list is reported. For
                    // example, if the state and consignment lists are both empty, the message ends
                    // as "No Data Found For CNS Data". If no list is empty, these messages are
                    // never set and ErrorModelcs keeps the values its constructor gave it.
                    if (StateData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found For State";
                        errorModelcs.Status_Code = "200";
                    }
                    else
                    {
                        challanOutGoingBRNMustList.challanOutGoingBRNMustSDatas = StateData;
                    }
                    if (CityData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found For City";
                        errorModelcs.Status_Code = "200";
                    }
                    else
                    {
                        challanOutGoingBRNMustList.challanOutGoingBRNMustRDatas = CityData;
                    }
                    if (CnsData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found For CNS Data";
                        errorModelcs.Status_Code = "200";
                    }
                    else
                    {
                        challanOutGoingBRNMustList.challanOutGoingBRNMustPDatas = CnsData;
                    }
                    // The same ErrorModelcs is attached whether or not any list was empty; an
                    // empty list never moves the status away from 200.
                    challanOutGoingBRNMustList.Error = errorModelcs;
                }

                challanOutGoingBRNMustList.P_STATE = P_STATE;
                return challanOutGoingBRNMustList;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the DIV_DATA rows for one division code. An empty cursor gives status 200 with "No
        /// Data Found !"; when rows are found, no status text is set.
        /// </summary>
        public ChallanV1DataVM.ChallanOutGoingDivDataList GetChallanOutGoingDivData(ChallanOutGoingDiv challanOutGoingDiv)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                ChallanV1DataVM.ChallanOutGoingDivDataList challanOutGoingDivDataList = new ChallanV1DataVM.ChallanOutGoingDivDataList();
                List<ChallanV1DataVM.ChallanOutGoingDivData> challanOutGoingDivData = null;
                DataTable data = new DataTable();

                OracleDynamicParameters para = new OracleDynamicParameters();
                para.Add(":DIVCD", challanOutGoingDiv.DIVCD, OracleMappingType.Int32, ParameterDirection.Input);
                para.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                para.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                using var multi = DbConnection.QueryMultiple("CP_OUTGOING_CHALLAN.DIV_DATA", para, null, null, CommandType.StoredProcedure);
                string msg = para.Get<string>("@MSG");
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    challanOutGoingDivDataList.Error = errorModelcs;
                }
                else
                {
                    // The single P_DATA cursor is the first and only result set.
                    challanOutGoingDivData = multi.Read<ChallanV1DataVM.ChallanOutGoingDivData>().ToList();
                    if (challanOutGoingDivData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "200";
                    }
                    else
                    {
                        challanOutGoingDivDataList.challanOutGoingDivDatas = challanOutGoingDivData;
                    }
                    challanOutGoingDivDataList.Error = errorModelcs;
                }

                return challanOutGoingDivDataList;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls GET_OWNFLEET with the branch, registration, V_LHCTCSNO, V_LHCTCSDT and login
        /// branch, and returns its P_DATA rows together with the P_VOUNO and P_ADVNO numbers.
        /// </summary>
        public ChallanV1DataVM.ChallanOutGoingFleetsDataList GetChallanOutGoingFleetData(ChallanOutGoingFleets challanOutGoingFleets)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                ChallanV1DataVM.ChallanOutGoingFleetsDataList challanOutGoingFleetsDataList = new ChallanV1DataVM.ChallanOutGoingFleetsDataList();
                List<ChallanV1DataVM.ChallanOutGoingFleetsData> challanOutGoingFleetsData = null;
                
                OracleDynamicParameters para = new OracleDynamicParameters();
                para.Add(":V_BRN", challanOutGoingFleets.V_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_REGIS", challanOutGoingFleets.V_REGIS, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_LHCTCSNO", challanOutGoingFleets.V_LHCTCSNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_LHCTCSDT", challanOutGoingFleets.V_LHCTCSDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":LGNBRN", challanOutGoingFleets.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                para.Add(":P_VOUNO", null, OracleMappingType.Int32, ParameterDirection.Output);
                para.Add(":P_ADVNO", null, OracleMappingType.Int32, ParameterDirection.Output);
                para.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output,500);

                using var multi = DbConnection.QueryMultiple("CP_OUTGOING_CHALLAN.GET_OWNFLEET", para, null, null, CommandType.StoredProcedure);
                string msg = para.Get<string>("@MSG");
                // Both numbers are fetched as int before the MSG check but are copied to the
                // response only on the success path, so a 202 result leaves P_VOUNO and P_ADVNO
                // unset.
                int POUNO = para.Get<int>("@P_VOUNO");
                int PADVNO = para.Get<int>("@P_ADVNO");
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    challanOutGoingFleetsDataList.Error = errorModelcs;
                }
                else
                {
                    challanOutGoingFleetsData = multi.Read<ChallanV1DataVM.ChallanOutGoingFleetsData>().ToList();
                    // With no rows the message becomes "No Data Found !" at code 200, yet P_VOUNO
                    // and P_ADVNO are still returned; when rows are found, no status text is set.
                    if (challanOutGoingFleetsData.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "200";  
                    }
                    else
                    {
                        challanOutGoingFleetsDataList.challanOutGoingFleetsDatas = challanOutGoingFleetsData;
                    }
                    challanOutGoingFleetsDataList.P_VOUNO = POUNO;
                    challanOutGoingFleetsDataList.P_ADVNO = PADVNO;
                    challanOutGoingFleetsDataList.Error = errorModelcs;
                }

                return challanOutGoingFleetsDataList;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls GET_VEHDOCS for a registration, branch and division and joins its six text outputs
        /// into one pipe-delimited VehDocStr; no cursor is involved.
        /// </summary>
        public ChallanV1DataVM.ChallanOutGoingVehDocList GetChallanOutGoingVehDoc(ChallanOutGoingVehDoc challanOutGoingVehDoc)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                ChallanV1DataVM.ChallanOutGoingVehDocList challanOutGoingVehDocList = new ChallanV1DataVM.ChallanOutGoingVehDocList();

                OracleDynamicParameters para = new OracleDynamicParameters();
                para.Add(":V_REGIS", challanOutGoingVehDoc.V_REGIS, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_BRN", challanOutGoingVehDoc.V_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":DIVCD", challanOutGoingVehDoc.DIVCD, OracleMappingType.Int32, ParameterDirection.Input);
                // All six document outputs are Varchar2 sized 500, so each value must fit in that
                // buffer.
                para.Add(":P_DOCBRN", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                para.Add(":P_DOCNO", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                para.Add(":P_DOCDT", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                para.Add(":P_DOCMODE", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                para.Add(":P_VEH_STATUS", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                para.Add(":P_DOCMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                para.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var multi = DbConnection.QueryMultiple("CP_OUTGOING_CHALLAN.GET_VEHDOCS", para, null, null, CommandType.StoredProcedure);
                string P_DOCBRN = para.Get<string>("@P_DOCBRN");
                string P_DOCNO = para.Get<string>("@P_DOCNO");
                string P_DOCDT = para.Get<string>("@P_DOCDT");
                string P_DOCMODE = para.Get<string>("@P_DOCMODE");
                string V_VEH_STATUS = para.Get<string>("@P_VEH_STATUS");
                string P_DOCMSG = para.Get<string>("@P_DOCMSG");
                string msg = para.Get<string>("@MSG");
                // The field order is status, mode, branch, number, date, message. Concatenation
                // turns null parts into empty text, so a status X with a null mode gives "X||...".
                // Splitting on '|' still yields six fields as long as no value contains a pipe.
                string vehdocstr = V_VEH_STATUS + "|" + P_DOCMODE + "|" + P_DOCBRN + "|" + P_DOCNO + "|" + P_DOCDT + "|" + P_DOCMSG;
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                }
                // VehDocStr is filled even when MSG is set, so a 202 response can still carry
                // whatever document values the procedure returned.
                challanOutGoingVehDocList.VehDocStr = vehdocstr;
                challanOutGoingVehDocList.Error = errorModelcs;

                return challanOutGoingVehDocList;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the P_DATA rows for the login branch through LOAD_DATA2. Unlike the other list
        /// methods, it reports an empty result as 201 and a filled one as 200 with SUCCESS, so
        /// callers can tell the two apart by code alone.
        /// </summary>
        public ChallanV1DataVM.ChallanOutGoingLoad2DataList GetChallanOutGoingLoad2(ChallanOutGoingLoad2 challanOutGoingLoad2)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                ChallanV1DataVM.ChallanOutGoingLoad2DataList challanOutGoingLoad2DataList = new ChallanV1DataVM.ChallanOutGoingLoad2DataList();
                List<ChallanV1DataVM.ChallanOutGoingLoad2Data> challanOutGoingLoad2Data = null;
                
                OracleDynamicParameters para = new OracleDynamicParameters();
                para.Add(":LGNBRN", challanOutGoingLoad2.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                para.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                using var multi = DbConnection.QueryMultiple("CP_OUTGOING_CHALLAN.LOAD_DATA2", para, null, null, CommandType.StoredProcedure);
                string msg = para.Get<string>("@MSG");
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    challanOutGoingLoad2DataList.Error = errorModelcs;
                }
                else
                {
                    challanOutGoingLoad2Data = multi.Read<ChallanV1DataVM.ChallanOutGoingLoad2Data>().ToList();
                    if (challanOutGoingLoad2Data.Count == 0)
                    {
                        errorModelcs.Status_Message = "No Data Found !";
                        errorModelcs.Status_Code = "201";
                    }
                    else
                    {
                        errorModelcs.Status_Message = "SUCCESS";
                        errorModelcs.Status_Code = "200";
                        challanOutGoingLoad2DataList.challanOutGoingLoad2Datas = challanOutGoingLoad2Data;
                    }
                    challanOutGoingLoad2DataList.Error = errorModelcs;
                }

                return challanOutGoingLoad2DataList;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs BTNOK_DATA with the V_LHCNO number and date, the vehicle number and the branch, and
        /// returns only a status: 202 with MSG when the procedure objects, otherwise 200 with
        /// SUCCESS.
        /// </summary>
        public ErrorModelcs GetChallanOutGoingBTNOK(ChallanOutGoingBTNOK challanOutGoingBTNOK)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();

                OracleDynamicParameters para = new OracleDynamicParameters();
                para.Add(":V_LHCNO", challanOutGoingBTNOK.V_LHCNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_LHCDT", challanOutGoingBTNOK.V_LHCDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_VEHNO", challanOutGoingBTNOK.V_VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":V_BRN", challanOutGoingBTNOK.V_BRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                para.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // No result set is read; the outcome depends on MSG alone.
                var multi = DbConnection.QueryMultiple("CP_OUTGOING_CHALLAN.BTNOK_DATA", para, null, null, CommandType.StoredProcedure);
                string msg = para.Get<string>("@MSG");
                if (msg != null)
                {
                    errorModelcs.Status_Message = msg;
                    errorModelcs.Status_Code = "202";
                    
                }
                else
                {
                    errorModelcs.Status_Message = "SUCCESS";
                    errorModelcs.Status_Code = "200";
                }

                return errorModelcs;
            }
            catch (Exception e)
            {
                throw;
            }
        }
    }
}
