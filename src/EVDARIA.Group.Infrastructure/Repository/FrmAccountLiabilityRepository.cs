/*
 * Fetches report rows for the account-liability screen from stored procedures in the Oracle
 * package CP_PENDING_DOC_DTL through Dapper, with one public method per procedure. Each method
 * builds an OracleDynamicParameters set of string date inputs, one or two ref-cursor outputs and a
 * 500-character MSG output, and runs the procedure with QueryMultiple on DbConnection. It then
 * reads MSG before touching any cursor. A non-null MSG is copied into an ErrorModelcs on the
 * returned object and the row lists stay null; otherwise the cursor rows are mapped to their row
 * types and stored on the result. The methods share nothing with one another but DbConnection.
 */
using Dapper;
using Dapper.Oracle;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Every method below repeats the same build, execute, check and read sequence, so a change to
    /// the error convention, such as how MSG is read or judged, has to be made in each method to
    /// keep callers' handling consistent.
    /// </summary>
    public class FrmAccountLiabilityRepository : BaseRepository<ErrorModelcs>, IFrmAccountLiabilityRepository
    {
        /// <summary>
        /// Calls BTN_LCL with a single date, CbsDate, taken from a
        /// FrmAccountLiabilityTcsDataListRequestVM, the same request type the Tcs method uses.
        /// </summary>
        public FrmAccountLiabilityLclDataListVM.FrmAccountLiabilityLclDataList FrmAccountLiabilityLclDataList(Common.RequestModel.FrmAccountLiabilityTcsDataListRequestVM inputParameter)
        {
            try
            {
                // This is created on every call but attached to the result only when the procedure
                // reports a message, so a successful result gets no Error from this method.
                var error = new ErrorModelcs();
                var finalResult = new FrmAccountLiabilityLclDataListVM.FrmAccountLiabilityLclDataList();
                // This stays null on the error path, so a caller can tell a failure (null list
                // plus Error) from a valid report with no rows (an empty list).
                List<FrmAccountLiabilityLclDataListVM.FrmAccountLiabilityLclData> frmAccountLiabilityLclDatas = null;

                OracleDynamicParameters oracleDP = new OracleDynamicParameters();

                // The date is sent as a Varchar2 string exactly as supplied. No parsing or format
                // check happens here, so the string must already be in whatever format the
                // procedure expects.
                oracleDP.Add(":V_CBSDT", inputParameter.CbsDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // Passing null with Output direction only declares the ref-cursor slot; its rows
                // come back as the result set that the grid reader returns.
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // Size 500 sets the buffer for the output message, so the procedure's text has to
                // fit within 500 characters.
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                // QueryMultiple runs the procedure once and returns a grid reader over its cursor
                // result sets. The output message is checked next, before any Read call.
                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_LCL", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                // Any non-null MSG counts as failure, whatever its text. For example, if the
                // procedure returns a message, the cursor is never read and the list stays null.
                var status = oracleDP.Get<string>("@MSG");
                if (status != null)
                {
                    error.Status_Message = status;
                    finalResult.Error = error;
                }
                else
                {
                    // ToList pulls every row into memory and maps columns onto
                    // FrmAccountLiabilityLclData properties by name. A cursor with zero rows
                    // yields an empty list, not null.
                    frmAccountLiabilityLclDatas = dt.Read<FrmAccountLiabilityLclDataListVM.FrmAccountLiabilityLclData>().ToList();
                    finalResult.frmAccountLiabilityLclDatas = frmAccountLiabilityLclDatas;
                }

                // The same object is returned on both paths; this method fills in exactly one of
                // Error or the list.
                return finalResult;
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact. Oracle
                // and mapping errors therefore reach the caller as exceptions rather than as an
                // Error result.
                throw;
            }
        }

        /// <summary>
        /// Calls BTN_LCL1 over a date range. Unlike the Lcl method, it takes a
        /// FrmAccountLiabilityTdsOnRequestVM and sends both FromDate and ToDate.
        /// </summary>
        public FrmAccountLiabilityLcl1DataListVM.FrmAccountLiabilityLcl1DataList FrmAccountLiabilityLcl1DataList(Common.RequestModel.FrmAccountLiabilityTdsOnRequestVM inputParameter)
        {
            try
            {
                var error = new ErrorModelcs();
                var finalResult = new FrmAccountLiabilityLcl1DataListVM.FrmAccountLiabilityLcl1DataList();
                List<FrmAccountLiabilityLcl1DataListVM.FrmAccountLiabilityLcl1Data> frmAccountLiabilityLcl1Datas = null;

                OracleDynamicParameters oracleDP = new OracleDynamicParameters();

                // Both bounds go out as strings in V_FRMDT, V_TODT order. Nothing here checks that
                // FromDate comes before ToDate or that either one is non-null.
                oracleDP.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_LCL1", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                var status = oracleDP.Get<string>("@MSG");
                if (status != null)
                {
                    error.Status_Message = status;
                    finalResult.Error = error;
                }
                else
                {
                    // BTN_LCL1 is given only the P_DATA cursor, so a single Read takes the whole
                    // result.
                    frmAccountLiabilityLcl1Datas = dt.Read<FrmAccountLiabilityLcl1DataListVM.FrmAccountLiabilityLcl1Data>().ToList();
                    finalResult.frmAccountLiabilityLcl1Datas = frmAccountLiabilityLcl1Datas;
                }

                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same range inputs and flow as Lcl1, but calls BTN_LCP1 and maps the rows to
        /// FrmAccountLiabilityLcp1Data.
        /// </summary>
        public FrmAccountLiabilityLcp1DataListVM.FrmAccountLiabilityLcp1DataList FrmAccountLiabilityLcp1DataList(Common.RequestModel.FrmAccountLiabilityTdsOnRequestVM inputParameter)
        {
            try
            {
                var error = new ErrorModelcs();
                var finalResult = new FrmAccountLiabilityLcp1DataListVM.FrmAccountLiabilityLcp1DataList();
                List<FrmAccountLiabilityLcp1DataListVM.FrmAccountLiabilityLcp1Data> frmAccountLiabilityLcp1Datas = null;

                OracleDynamicParameters oracleDP = new OracleDynamicParameters();

                oracleDP.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_LCP1", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                var status = oracleDP.Get<string>("@MSG");
                // A message from BTN_LCP1 skips the read and leaves the Lcp1 list null on the
                // returned object.
                if (status != null)
                {
                    error.Status_Message = status;
                    finalResult.Error = error;
                }
                else
                {
                    frmAccountLiabilityLcp1Datas = dt.Read<FrmAccountLiabilityLcp1DataListVM.FrmAccountLiabilityLcp1Data>().ToList();
                    finalResult.frmAccountLiabilityLcp1Datas = frmAccountLiabilityLcp1Datas;
                }

                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs a range query against BTN_LHC1 with the same request type as the other range
        /// methods and returns FrmAccountLiabilityLhc1Data rows.
        /// </summary>
        public FrmAccountLiabilityLhc1DataListVM.FrmAccountLiabilityLhc1DataList FrmAccountLiabilityLhc1DataList(Common.RequestModel.FrmAccountLiabilityTdsOnRequestVM inputParameter)
        {
            try
            {
                var error = new ErrorModelcs();
                var finalResult = new FrmAccountLiabilityLhc1DataListVM.FrmAccountLiabilityLhc1DataList();
                List<FrmAccountLiabilityLhc1DataListVM.FrmAccountLiabilityLhc1Data> frmAccountLiabilityLhc1Datas = null;

                OracleDynamicParameters oracleDP = new OracleDynamicParameters();

                oracleDP.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                // The package-qualified name must match the database. A wrong name surfaces as an
                // Oracle exception rethrown below, not as an Error result.
                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_LHC1", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                var status = oracleDP.Get<string>("@MSG");
                if (status != null)
                {
                    error.Status_Message = status;
                    finalResult.Error = error;
                }
                else
                {
                    frmAccountLiabilityLhc1Datas = dt.Read<FrmAccountLiabilityLhc1DataListVM.FrmAccountLiabilityLhc1Data>().ToList();
                    finalResult.frmAccountLiabilityLhc1Datas = frmAccountLiabilityLhc1Datas;
                }

                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls BTN_LHC with only ToDate and receives two cursors, P_DATA and R_DATA, filling two
        /// lists on one FrmAccountLiabilityLhcList.
        /// </summary>
        public FrmAccountLiabilityLhcVm.FrmAccountLiabilityLhcList FrmAccountLiabilityLhcList(Common.RequestModel.FrmAccountLiabilityLhcRequestVM inputParameter)
        {
            try
            {
                List<FrmAccountLiabilityLhcVm.FrmAccountLiabilityLhcPData> frmAccountLiabilityLhcPDatas = null;
                List<FrmAccountLiabilityLhcVm.FrmAccountLiabilityLhcRData> frmAccountLiabilityLhcRDatas = null;
                var frmAccountLiabilityLhcs = new FrmAccountLiabilityLhcVm.FrmAccountLiabilityLhcList();
                var error1 = new ErrorModelcs();
                OracleDynamicParameters oracleDP = new OracleDynamicParameters();

                oracleDP.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                // The second cursor is declared after P_DATA. The two Read calls below take the
                // result sets in sequence, so the order here and the order there must stay
                // aligned.
                oracleDP.Add(":R_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_LHC", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                var status = oracleDP.Get<string>("@MSG");
                // On a message neither cursor is read, so the P and R lists both stay null
                // together.
                if (status != null)
                {
                    error1.Status_Message = status;
                    frmAccountLiabilityLhcs.Error = error1;
                }
                else
                {
                    // The first Read takes the first result set and maps it as P rows.
                    frmAccountLiabilityLhcPDatas = dt.Read<FrmAccountLiabilityLhcVm.FrmAccountLiabilityLhcPData>().ToList();
                    // The second Read takes the next result set as R rows. The grid reader cannot
                    // rewind, and swapping these two lines would map each cursor's columns onto
                    // the other type.
                    frmAccountLiabilityLhcRDatas = dt.Read<FrmAccountLiabilityLhcVm.FrmAccountLiabilityLhcRData>().ToList();
                    frmAccountLiabilityLhcs.frmAccountLiabilityLhcPDatas = frmAccountLiabilityLhcPDatas;
                    frmAccountLiabilityLhcs.frmAccountLiabilityLhcRDatas = frmAccountLiabilityLhcRDatas;
                }

                // On success both lists are set, each possibly empty; on a message neither is.
                return frmAccountLiabilityLhcs;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs a range query against BTN_LHP1 with FromDate and ToDate and returns
        /// FrmAccountLiabilityLhp1Data rows.
        /// </summary>
        public FrmAccountLiabilityLhp1DataListVM.FrmAccountLiabilityLhp1DataList FrmAccountLiabilityLhp1DataList(Common.RequestModel.FrmAccountLiabilityTdsOnRequestVM inputParameter)
        {
            try
            {
                var error = new ErrorModelcs();
                var finalResult = new FrmAccountLiabilityLhp1DataListVM.FrmAccountLiabilityLhp1DataList();
                List<FrmAccountLiabilityLhp1DataListVM.FrmAccountLiabilityLhp1Data> frmAccountLiabilityLhp1Datas = null;

                OracleDynamicParameters oracleDP = new OracleDynamicParameters();

                oracleDP.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                // The grid reader returned here is consumed only on the success branch.
                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_LHP1", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                var status = oracleDP.Get<string>("@MSG");
                if (status != null)
                {
                    error.Status_Message = status;
                    finalResult.Error = error;
                }
                else
                {
                    frmAccountLiabilityLhp1Datas = dt.Read<FrmAccountLiabilityLhp1DataListVM.FrmAccountLiabilityLhp1Data>().ToList();
                    finalResult.frmAccountLiabilityLhp1Datas = frmAccountLiabilityLhp1Datas;
                }

                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls BTN_TCS with CbsDate only, using the same request type and single-cursor flow as
        /// the Lcl method.
        /// </summary>
        public FrmAccountLiabilityTcsDataListVM.FrmAccountLiabilityTcsDataList FrmAccountLiabilityTcsDataList(Common.RequestModel.FrmAccountLiabilityTcsDataListRequestVM inputParameter)
        {
            try
            {
                var error = new ErrorModelcs();
                var finalResult = new FrmAccountLiabilityTcsDataListVM.FrmAccountLiabilityTcsDataList();
                List<FrmAccountLiabilityTcsDataListVM.FrmAccountLiabilityTcsData> frmAccountLiabilityTcsDatas = null;

                OracleDynamicParameters oracleDP = new OracleDynamicParameters();

                oracleDP.Add(":V_CBSDT", inputParameter.CbsDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_TCS", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                var status = oracleDP.Get<string>("@MSG");
                if (status != null)
                {
                    error.Status_Message = status;
                    finalResult.Error = error;
                }
                else
                {
                    // Rows map onto FrmAccountLiabilityTcsData by column name; a column with no
                    // matching property is not mapped to anything.
                    frmAccountLiabilityTcsDatas = dt.Read<FrmAccountLiabilityTcsDataListVM.FrmAccountLiabilityTcsData>().ToList();
                    finalResult.frmAccountLiabilityTcsDatas = frmAccountLiabilityTcsDatas;
                }

                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs a range query against BTN_TCS1 with the same structure as the other range methods
        /// and returns FrmAccountLiabilityTcs1Data rows.
        /// </summary>
        public FrmAccountLiabilityTcs1DataListVM.FrmAccountLiabilityTcs1DataList FrmAccountLiabilityTcs1DataList(Common.RequestModel.FrmAccountLiabilityTdsOnRequestVM inputParameter)
        {
            try
            {
                var error = new ErrorModelcs();
                var finalResult = new FrmAccountLiabilityTcs1DataListVM.FrmAccountLiabilityTcs1DataList();
                List<FrmAccountLiabilityTcs1DataListVM.FrmAccountLiabilityTcs1Data> frmAccountLiabilityTcs1Datas = null;

                OracleDynamicParameters oracleDP = new OracleDynamicParameters();

                oracleDP.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_TCS1", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                var status = oracleDP.Get<string>("@MSG");
                if (status != null)
                {
                    error.Status_Message = status;
                    finalResult.Error = error;
                }
                else
                {
                    // Zero rows in the cursor still give an empty list, which keeps success
                    // distinct from the error path.
                    frmAccountLiabilityTcs1Datas = dt.Read<FrmAccountLiabilityTcs1DataListVM.FrmAccountLiabilityTcs1Data>().ToList();
                    finalResult.frmAccountLiabilityTcs1Datas = frmAccountLiabilityTcs1Datas;
                }

                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls BTN_TDSON with FromDate and ToDate and fills the P list of
        /// FrmAccountLiabilityTdsOnList from the first cursor the procedure returns.
        /// </summary>
        public FrmAccountLiabilityTdsOnVM.FrmAccountLiabilityTdsOnList FrmAccountLiabilityTdsOnList(Common.RequestModel.FrmAccountLiabilityTdsOnRequestVM inputParameter)
        {
            try
            {
                List<FrmAccountLiabilityTdsOnVM.FrmAccountLiabilityTdsOnPData> frmAccountLiabilityTdsOnPDatas = null;
                var frmAccountLiabilityTdsons = new FrmAccountLiabilityTdsOnVM.FrmAccountLiabilityTdsOnList();
                var error1 = new ErrorModelcs();
                OracleDynamicParameters oracleDP = new OracleDynamicParameters();
                oracleDP.Add(":V_FRMDT", inputParameter.FromDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":R_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_TDSON", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                // As elsewhere, MSG is read before the grid reader, so a reported message skips
                // the cursor and the P list stays null.
                var status = oracleDP.Get<string>("@MSG");
                if (status != null)
                {
                    error1.Status_Message = status;
                    frmAccountLiabilityTdsons.Error = error1;
                }
                else
                {
                    // This single Read takes the first result set, the one declared as P_DATA.
                    frmAccountLiabilityTdsOnPDatas = dt.Read<FrmAccountLiabilityTdsOnVM.FrmAccountLiabilityTdsOnPData>().ToList();
                    frmAccountLiabilityTdsons.frmAccountLiabilityTdsOnPDatas = frmAccountLiabilityTdsOnPDatas;
                }

                return frmAccountLiabilityTdsons;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls BTN_TNR with ToDate taken from a FrmAccountLiabilityLhcRequestVM, the request type
        /// the Lhc method also uses, and reads one cursor.
        /// </summary>
        public FrmAccountLiabilityTnrDataListVM.FrmAccountLiabilityTnrDataList FrmAccountLiabilityTnrDataList(Common.RequestModel.FrmAccountLiabilityLhcRequestVM inputParameter)
        {
            try
            {
                var error = new ErrorModelcs();
                var finalResult = new FrmAccountLiabilityTnrDataListVM.FrmAccountLiabilityTnrDataList();
                List<FrmAccountLiabilityTnrDataListVM.FrmAccountLiabilityTnrData> frmAccountLiabilityTnrDatas = null;

                OracleDynamicParameters oracleDP = new OracleDynamicParameters();

                oracleDP.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                oracleDP.Add(":P_DATA", null, OracleMappingType.RefCursor, System.Data.ParameterDirection.Output);
                oracleDP.Add(":MSG", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);

                // The procedure runs with just the end date, so the date window is determined
                // inside the procedure rather than here.
                var dt = DbConnection.QueryMultiple("CP_PENDING_DOC_DTL.BTN_TNR", oracleDP, commandType: System.Data.CommandType.StoredProcedure);

                var status = oracleDP.Get<string>("@MSG");
                if (status != null)
                {
                    error.Status_Message = status;
                    finalResult.Error = error;
                }
                else
                {
                    // This maps the cursor rows to FrmAccountLiabilityTnrData. An empty cursor
                    // gives an empty list, and a message never reaches this line.
                    frmAccountLiabilityTnrDatas = dt.Read<FrmAccountLiabilityTnrDataListVM.FrmAccountLiabilityTnrData>().ToList();
                    finalResult.frmAccountLiabilityTnrDatas = frmAccountLiabilityTnrDatas;
                }

                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
