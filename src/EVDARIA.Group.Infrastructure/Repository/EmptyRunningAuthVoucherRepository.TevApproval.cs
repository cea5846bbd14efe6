/*
 * Runs stored procedures of one Oracle package through Dapper to look up vouchers awaiting
 * approval, approve or reject them, and fetch toll, prior-trip and district data. Each method
 * builds an OracleDynamicParameters set of Varchar2 inputs, ref cursor outputs and a 500-character
 * ERRMSG output, then executes it with QueryMultiple on the inherited DbConnection. After
 * execution it reads ERRMSG, and a non-null text takes the error branch, where no cursor is read.
 * The approval lookup maps two cursors onto typed lists, the three lookups copy one cursor into a
 * DataTable, and approve/reject returns only the error model. The methods keep no state of their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using OracleMappingType = Dapper.Oracle.OracleMappingType;
using OracleDynamicParameters = Dapper.Oracle.OracleDynamicParameters;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Common.RequestModel.EmptyRunningAuthVoucherRequestVM;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;
using System.Reflection;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EmptyRunningAuthVoucherRepository : BaseRepository<EmptyRunningAuthVoucherDataVM> 
                                                     ,IEmptyRunningAuthVoucherRepository
    {
        /// <summary>
        /// Calls TEVENRV_VOUAPPRVL with the voucher key (type, number, date, branch and reference
        /// id) and returns either an error or the driver and voucher detail lists. On the error
        /// branch neither list property is assigned, so callers should check Error before reading
        /// them.
        /// </summary>
        public EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherTEVVouApprovalList getEmptyRunningAuthVoucherTEVVouApproval(
            EmptyRunningAuthVoucherReqTEVVouApproval inputParameter)
        {
            try
            {
                var err = new ErrorModelcs();
                var TEVList = new EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherTEVVouApprovalList();
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherTEVVouAppDriverDtl> driver_list = null;
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherTEVVouAppVouDtl> voucher_List = null;

                var OParam = new OracleDynamicParameters();

                // All inputs are bound as Varchar2, including the date, so the caller's string is
                // passed through without conversion.
                OParam.Add(":VOUTYP", inputParameter.vouType, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":VOUNO", inputParameter.vouNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":VOUDT", inputParameter.vouDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":REFID", inputParameter.refId, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The two cursor outputs are read below in the order they are added here: first
                // into driver details, then into voucher details.
                OParam.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                OParam.Add(":VOU_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The 500 sets the output buffer size for the procedure's message text.
                OParam.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);



                string SP = "cp_erav_pkg.TEVENRV_VOUAPPRVL";
                var gridReader = DbConnection.QueryMultiple(
                 sql: SP,
                 param: OParam,
                 commandType: CommandType.StoredProcedure);

                // Output parameters are read right after the call. A non-null message is treated
                // as the procedure's error and decides which branch runs.
                var message = OParam.Get<string>("@ERRMSG");

                if (message != null)
                {
                    err.Status_Message = message;
                    TEVList.Error = err;
                }
                else
                {
                    // Read<T>(true) buffers a whole result set into a list, and each Read moves on
                    // to the next set. The two reads must stay in this order to match the cursor
                    // order, or each set would be mapped onto the wrong type.
                    driver_list = gridReader.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherTEVVouAppDriverDtl>(true).ToList();
                    voucher_List = gridReader.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherTEVVouAppVouDtl>(true).ToList();

                    TEVList.voucherTEVVouAppDriverDtls = driver_list;
                    TEVList.voucherTEVVouAppVouDtls = voucher_List;
                }
                return TEVList;
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack trace, so callers see
                // the database error unchanged. The other methods use the same pattern.
                throw;
            }
        }

        /// <summary>
        /// Calls TEVENRV_APP_REJ with flag and the voucher key, and returns an ErrorModelcs.
        /// Status_Message is set only when the procedure returns a message. Otherwise the model
        /// comes back as newly constructed.
        /// </summary>
        public ErrorModelcs EmptyRunningAuthVoucherTEVAppRej(EmptyRunningAuthVoucherReqTEVAppRej inputParameter)
        {
            try
            {
                var err = new ErrorModelcs();

                var OParam = new OracleDynamicParameters();

                OParam.Add(":FLAG", inputParameter.flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":REFID", inputParameter.refId, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":VOUNO", inputParameter.vouNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":VOUDT", inputParameter.vouDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":VOUTYP", inputParameter.vouType, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);


                string SP = "cp_erav_pkg.TEVENRV_APP_REJ";
                // No cursor parameter is declared, so the grid reader only executes the procedure.
                // It is disposed as soon as the output message has been read.
                var gridReader = DbConnection.QueryMultiple(
                  sql: SP,
                  param: OParam,
                  commandType: CommandType.StoredProcedure);

                var message = OParam.Get<string>("@ERRMSG");
                gridReader.Dispose();

                if (message != null)
                {
                    err.Status_Message = message;
                }
                return err;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls GET_TOLLINFO for a mode and a city pair and returns its cursor as an untyped
        /// DataTable. The next two methods follow the same steps with other inputs and procedures.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherTollInfo(EmptyRunningAuthVoucherReqTollInfo inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                DataTable dt = new DataTable();

                var OParam = new OracleDynamicParameters();
                OParam.Add(":MODETYP", inputParameter.modeType, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":FRMCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":TOCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                OParam.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string SP = "cp_erav_pkg.GET_TOLLINFO";
                var gridReader = DbConnection.QueryMultiple(
                 sql: SP,
                 param: OParam,
                 commandType: CommandType.StoredProcedure);

                var message = OParam.Get<string>("@ERRMSG");

                // On error the table gets a single string column, Status_Message, and one row
                // holding the text. A caller therefore receives a one-by-one table instead of the
                // cursor's columns and can tell the cases apart by that column.
                if (message != null)
                {
                    err.Status_Message = message;
                    DataRow toRow = null;

                    DataColumn dc0 = new DataColumn("Status_Message");
                    dc0.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc0);
                    toRow = dt.NewRow();
                    toRow[0] = err.Status_Message;
                    dt.Rows.Add(toRow);
                }
                else
                {
                    // Gets the non-public instance field named reader from the grid reader by
                    // reflection and casts it to OracleDataReader. This lets DataTable.Load copy
                    // the cursor with its own column names and types, with no class to map onto.
                    OracleDataReader reader = (OracleDataReader)gridReader.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gridReader);
                    // When the cursor has no rows, Load is skipped and the table has neither
                    // columns nor rows. For example, a cursor with 3 rows of 4 columns yields a
                    // 3-by-4 table, while an empty cursor yields a 0-by-0 table.
                    if (reader.HasRows)
                    {
                        dt.Load(reader);
                    }
                }

                // Runs on both branches and releases the grid reader after Load has consumed the
                // cursor.
                gridReader.Dispose();
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as the toll lookup, passing type and fleet number to PREFIVETRIP. It returns
        /// either the one-column Status_Message table or the cursor's rows.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherPREFIVETRIP(EmptyRunningAuthVoucherReqPREFIVETRIP inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                DataTable dt = new DataTable();

                var OParam = new OracleDynamicParameters();
                // Type and fleet number are bound in this order as Varchar2 inputs, followed by
                // the DTL_CUR cursor and the ERRMSG output.
                OParam.Add(":TYP", inputParameter.Type, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                OParam.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string SP = "cp_erav_pkg.PREFIVETRIP";
                var gridReader = DbConnection.QueryMultiple(
                 sql: SP,
                 param: OParam,
                 commandType: CommandType.StoredProcedure);

                var message = OParam.Get<string>("@ERRMSG");

                if (message != null)
                {
                    err.Status_Message = message;
                    DataRow toRow = null;

                    DataColumn dc0 = new DataColumn("Status_Message");
                    dc0.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc0);
                    toRow = dt.NewRow();
                    toRow[0] = err.Status_Message;
                    dt.Rows.Add(toRow);
                }
                else
                {
                    // Uses the same reflection step as the toll lookup to reach the underlying
                    // OracleDataReader for DataTable.Load.
                    OracleDataReader reader = (OracleDataReader)gridReader.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gridReader);
                    if (reader.HasRows)
                    {
                        dt.Load(reader);
                    }
                }

                gridReader.Dispose();
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow for GET_DIST with division code, type and city. Here the cursor output is
        /// declared as DIST_CUR.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherDistrictData(EmptyRunningAuthVoucherReqDistrict inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                DataTable dt = new DataTable();

                var OParam = new OracleDynamicParameters();
                OParam.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":TYP", inputParameter.Type, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":VCITY", inputParameter.City, OracleMappingType.Varchar2, ParameterDirection.Input);
                OParam.Add(":DIST_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                OParam.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string SP = "cp_erav_pkg.GET_DIST";
                var gridReader = DbConnection.QueryMultiple(
                 sql: SP,
                 param: OParam,
                 commandType: CommandType.StoredProcedure);

                var message = OParam.Get<string>("@ERRMSG");

                // A non-null message replaces the cursor data with the same single Status_Message
                // row used by the other lookups.
                if (message != null)
                {
                    err.Status_Message = message;
                    DataRow toRow = null;

                    DataColumn dc0 = new DataColumn("Status_Message");
                    dc0.DataType = System.Type.GetType("System.String");
                    dt.Columns.Add(dc0);
                    toRow = dt.NewRow();
                    toRow[0] = err.Status_Message;
                    dt.Rows.Add(toRow);
                }
                else
                {
                    OracleDataReader reader = (OracleDataReader)gridReader.GetType().GetField("reader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gridReader);
                    // An empty cursor again leaves the table with no columns, so callers cannot
                    // rely on column names when no rows come back.
                    if (reader.HasRows)
                    {
                        dt.Load(reader);
                    }
                }
                gridReader.Dispose();
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
