/*
 * Calls stored procedures in the CP_BILL_PRINT Oracle package to fetch bill-print data and to run
 * an update. Every method builds an OracleDynamicParameters set from its request, runs the
 * procedure through the inherited DbConnection with Dapper's QueryMultiple, and then reads the MSG
 * output parameter. A non-null MSG becomes the error result; when MSG is null, the method reads
 * the ref cursor rows or other output values. Results come back as typed list models, as
 * ErrorModelcs, or as DataTables built straight from the Oracle reader. No state is shared between
 * calls beyond the connection from BaseRepository, so the methods can be called in any order.
 */
#region USINGS
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.BillPrintRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillPrintVM;
#endregion
using Dapper;
using Oracle.ManagedDataAccess.Client;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Gets DbConnection from BaseRepository&lt;ErrorModelcs&gt;; each public method here maps
    /// one-to-one onto a CP_BILL_PRINT procedure.
    /// </summary>
    public class BillPrintRepository : BaseRepository<ErrorModelcs>, IBillPrintRepository
    {
        /// <summary>
        /// Runs CP_BILL_PRINT.BRN_DATA for a branch code and returns either the cursor rows in
        /// forSCSCusts or only an Error carrying the procedure's message, never both.
        /// </summary>
        public BillPrintForSCSCustList getBillPrintForSCSCustData(BillPrintForSCSCustreq inputParameter)
        {
            try
            {
                ErrorModelcs ErrorModelcs = new ErrorModelcs();
                BillPrintForSCSCustList BillPrintForSCSCustList = new BillPrintForSCSCustList();
                List<BillPrintForSCSCust> BillPrintForSCSCusts = new List<BillPrintForSCSCust>();

                // Parameters are bound in this order; with the Oracle provider's default binding
                // by position, the sequence must match the procedure signature.
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_BRN", inputParameter.brnCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                // A RefCursor output is what QueryMultiple exposes as the grid that is read later;
                // without it, Read<T> would have no result set.
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // MSG is capped at 500 characters; a longer message from the procedure will not
                // fit into this output buffer.
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                SqlMapper.GridReader multi = DbConnection.QueryMultiple("CP_BILL_PRINT.BRN_DATA", param: parameters, commandType: CommandType.StoredProcedure);
                // Output parameters are read right after execution and before the cursor is
                // consumed, so the success branch is picked from MSG alone.
                var Status_Message = parameters.Get<string>("@MSG");

                // Any non-null MSG, whatever its text, is treated as a failure. A null MSG is the
                // only success signal, and forSCSCusts stays unset on the error path.
                if (Status_Message != null)
                {
                    ErrorModelcs.Status_Message = Status_Message;
                    BillPrintForSCSCustList.Error = ErrorModelcs;
                }
                else
                {

                    // Buffers every cursor row into BillPrintForSCSCust objects, mapping columns
                    // to properties by name; an empty cursor yields an empty list.
                    BillPrintForSCSCusts = multi.Read<BillPrintForSCSCust>().ToList();
                    BillPrintForSCSCustList.forSCSCusts = BillPrintForSCSCusts;
                }
                return BillPrintForSCSCustList;
            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace, so callers see the Oracle
                // or Dapper exception unchanged.
                throw;
            }
        }



        /// <summary>
        /// Runs CP_BILL_PRINT.BILL_NO with customer, branch, bill number and bill date, and returns
        /// the PO number and date that the procedure sends back through scalar output parameters.
        /// No cursor is read.
        /// </summary>
        public BillPrintForSCSPODtlList getBillPrintForSCSPODtlData(BillPrintForSCSPODtlreq inputParameter)
        {
            try
            {
                ErrorModelcs ErrorModelcs = new ErrorModelcs();
                BillPrintForSCSPODtlList BillPrintForSCSPODtlList = new BillPrintForSCSPODtlList();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_CCD", inputParameter.custCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.brnCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILNO", inputParameter.billNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILDT", inputParameter.billDt, OracleMappingType.Varchar2, ParameterDirection.Input);
                // PO_NUM and PO_DATE arrive as Varchar2 strings of up to 500 characters; the date
                // is not parsed here.
                parameters.Add(":PO_NUM", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                parameters.Add(":PO_DATE", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);


                SqlMapper.GridReader multi = DbConnection.QueryMultiple("CP_BILL_PRINT.BILL_NO", param: parameters, commandType: CommandType.StoredProcedure);
                var PO_NUM = parameters.Get<string>("@PO_NUM");
                var PO_DATE = parameters.Get<string>("@PO_DATE");
                var Status_Message = parameters.Get<string>("@MSG");
                // The grid is disposed right away because this procedure returns only scalar
                // outputs, all of which were copied out on the lines above.
                multi.Dispose();

                if (Status_Message != null)
                {

                    ErrorModelcs.Status_Message = Status_Message;
                    BillPrintForSCSPODtlList.Error = ErrorModelcs;
                }
                else
                {
                    BillPrintForSCSPODtlList.PO_NUM = PO_NUM;
                    BillPrintForSCSPODtlList.PO_DATE = PO_DATE;
                    // On success, Error is still set, to an ErrorModelcs whose Status_Message is
                    // null. Unlike the list methods, callers here get a non-null Error on both
                    // paths.
                    BillPrintForSCSPODtlList.Error = ErrorModelcs;
                }
                return BillPrintForSCSPODtlList;


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs CP_BILL_PRINT.CUST_DATA for a customer, branch and a from/to date range given as
        /// strings, and returns the rows in forSCSBillDtls or the message in Error.
        /// </summary>
        public BillPrintForSCSBillDtlList getBillPrintForSCSBillDtlData(BillPrintForSCSBillDtlreq inputParameter)
        {
            try
            {
                ErrorModelcs ErrorModelcs = new ErrorModelcs();
                BillPrintForSCSBillDtlList BillPrintForSCSBillDtlList = new BillPrintForSCSBillDtlList();
                List<BillPrintForSCSBillDtl> BillPrintForSCSBillDtls = new List<BillPrintForSCSBillDtl>();


                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_CCD", inputParameter.custCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.brnCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRMDT", inputParameter.fromDt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_TODT", inputParameter.toDt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                SqlMapper.GridReader multi = DbConnection.QueryMultiple("CP_BILL_PRINT.CUST_DATA", param: parameters, commandType: CommandType.StoredProcedure);
                var Status_Message = parameters.Get<string>("@MSG");

                if (Status_Message != null)
                {
                    ErrorModelcs.Status_Message = Status_Message;
                    BillPrintForSCSBillDtlList.Error = ErrorModelcs;
                }
                else
                {
                    // Same mapping as the branch query: columns bind to BillPrintForSCSBillDtl
                    // properties by name, and zero rows give an empty list rather than null.
                    BillPrintForSCSBillDtls = multi.Read<BillPrintForSCSBillDtl>().ToList();
                    BillPrintForSCSBillDtlList.forSCSBillDtls = BillPrintForSCSBillDtls;
                }
                return BillPrintForSCSBillDtlList;
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Runs CP_BILL_PRINT.GET_IRN and returns a DataTable whose shape depends on the outcome.
        /// On error it has one Status_Message column with a single row; on success it has the
        /// cursor's own columns.
        /// </summary>
        public DataTable getBillPrintForSCSIRNDtlData(BillPrintForSCSIRNDtlreq inputParameter)
        {
            try
            {
                ErrorModelcs ErrorModelcs = new ErrorModelcs();

                // Starts with no columns; if the cursor on the success path has no rows, the table
                // is returned with no columns and no rows.
                DataTable dt = new DataTable();

                var parameters = new OracleDynamicParameters();
                parameters.Add(":ROLE_TYP", inputParameter.roleType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.brnCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILNO", inputParameter.V_BILNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILDT", inputParameter.V_BILDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                SqlMapper.GridReader multi = DbConnection.QueryMultiple("CP_BILL_PRINT.GET_IRN", param: parameters, commandType: CommandType.StoredProcedure);
                var Status_Message = parameters.Get<string>("@MSG");

                // On error the table is built by hand: one string column named Status_Message and
                // one row holding MSG, so callers can look up that column to tell the cases apart.
                if (Status_Message != null)
                {
                    ErrorModelcs.Status_Message = Status_Message;
                    DataRow drow = null;
                    DataColumn dc;

                    dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc);

                    drow = dt.NewRow();
                    // Index 0 is the only column added above.
                    drow[0] = ErrorModelcs.Status_Message;

                    dt.Rows.Add(drow);
                }
                else
                {

                    // Reflection pulls Dapper's non-public reader field out of the GridReader to
                    // get the raw OracleDataReader. DataTable.Load can then take the cursor's
                    // columns as they are, with no typed model. This relies on GridReader having
                    // an instance field named reader; if GetField returns null, the GetValue call
                    // throws.
                    var reader = (OracleDataReader)multi.GetType().GetField("reader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(multi);


                    // HasRows guards Load so that an empty cursor leaves dt with no columns at
                    // all.
                    if (reader.HasRows)
                        dt.Load(reader);
                }

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs CP_BILL_PRINT.BTN_UPD to save PO number, PO date and remarks against a customer,
        /// branch, bill number and bill date. Returns an ErrorModelcs whose Status_Message is null
        /// on success and holds MSG otherwise.
        /// </summary>
        public ErrorModelcs BillPrintForSCSUpdateBtn(BillPrintForSCSUpdateBtnreq inputParameter)
        {
            try
            {
                ErrorModelcs Response = new ErrorModelcs();

                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_PONO", inputParameter.poNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_PODT", inputParameter.poDt, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CCD", inputParameter.custCd, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.brnCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILNO", inputParameter.V_BILNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILDT", inputParameter.V_BILDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_REMAKS", inputParameter.V_REMAKS, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                string procedure = "CP_BILL_PRINT.BTN_UPD";
                SqlMapper.GridReader multi = DbConnection.QueryMultiple(procedure, param: parameters, commandType: CommandType.StoredProcedure);
                var Status_Message = parameters.Get<string>("@MSG");
                // The procedure returns only MSG, so the grid is disposed once that value has been
                // read.
                multi.Dispose();

                if (Status_Message != null)
                {
                    Response.Status_Message = Status_Message;
                }

                // The same object is returned on both paths; callers check Status_Message for null
                // to detect success.
                return Response;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs CP_BILL_PRINT.GRID_DATA filtered by division, branch, customer, bill type and date
        /// range. It builds its DataTable the same way as the IRN query: a one-row Status_Message
        /// table on error, or the cursor loaded through the reflected reader.
        /// </summary>
        public DataTable getBillPrintForSCSGridtlData(BillPrintForSCSGridBindreq inputParameter)
        {
            try
            {
                ErrorModelcs ErrorModelcs = new ErrorModelcs();

                DataTable dt = new DataTable();

                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_DIV", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILL_TYPE", inputParameter.BillType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_FRMDT", inputParameter.FrmDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_TODT", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                SqlMapper.GridReader multi = DbConnection.QueryMultiple("CP_BILL_PRINT.GRID_DATA", param: parameters, commandType: CommandType.StoredProcedure);
                var Status_Message = parameters.Get<string>("@MSG");

                if (Status_Message != null)
                {
                    ErrorModelcs.Status_Message = Status_Message;
                    DataRow drow = null;
                    DataColumn dc;

                    dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc);

                    drow = dt.NewRow();
                    drow[0] = ErrorModelcs.Status_Message;

                    dt.Rows.Add(drow);
                }
                else
                {

                    // Same reflective access as the IRN method. The cursor's column names and
                    // types come straight from the procedure, so a column change in the package
                    // shows up in callers without any change here.
                    var reader = (OracleDataReader)multi.GetType().GetField("reader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(multi);

                    if (reader.HasRows)
                        dt.Load(reader);
                }

                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs CP_BILL_PRINT.GEN_RPT_QUERYSTR to get a generated query string for a bill, chosen
        /// by division, branch, customer, bill number, type and date.
        /// </summary>
        public BillPrintForSCSQuery BillPrintForSCSQuery(BillPrintForSCSQueryreq inputParameter)
        {
            try
            {
                ErrorModelcs ErrorModelcs = new ErrorModelcs();
                BillPrintForSCSQuery BillPrintForSCSQuerySucess = new BillPrintForSCSQuery();

                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_DIV", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRN", inputParameter.Branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CCD", inputParameter.CustCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILL_NO", inputParameter.BillNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILL_TYPE", inputParameter.BillType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BILL_DATE", inputParameter.BillDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The generated string is limited to 500 characters by this output size.
                parameters.Add(":O_QUERY_STR", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":MSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                SqlMapper.GridReader multi = DbConnection.QueryMultiple("CP_BILL_PRINT.GEN_RPT_QUERYSTR", param: parameters, commandType: CommandType.StoredProcedure);
                var O_QUERY_STR = parameters.Get<string>("@O_QUERY_STR");
                var Status_Message = parameters.Get<string>("@MSG");
                // Only scalar outputs come back, so the grid is closed once both values have been
                // copied.
                multi.Dispose();

                if (Status_Message != null)
                {
                    ErrorModelcs.Status_Message = Status_Message;
                    BillPrintForSCSQuerySucess.Error = ErrorModelcs;
                }
                else
                {
                    // O_QUERY_STR is set only on success, and Error only on failure; the other
                    // field stays at its default.
                    BillPrintForSCSQuerySucess.O_QUERY_STR = O_QUERY_STR;
                }
                return BillPrintForSCSQuerySucess;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
