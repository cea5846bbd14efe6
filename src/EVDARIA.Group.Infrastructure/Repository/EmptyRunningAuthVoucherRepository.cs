/*
 * Runs stored procedures in the Oracle package cp_erav_pkg and shapes their output for callers.
 * Each method builds its own OracleDynamicParameters set of named inputs, ref-cursor outputs and a
 * 500-character ERRMSG output, runs the procedure through QueryMultiple on the shared
 * DbConnection, then reads ERRMSG. A non-null ERRMSG switches a method to its error shape: a
 * one-row Status_Message table for the three DataTable methods, or an Error object on the typed
 * list results. Otherwise the DataTable methods copy their single cursor into a table,
 * getEmptyRunningAuthVoucherRefNumber returns a numeric output, and
 * getEmptyRunningAuthVoucherShowData maps nine cursors into typed lists.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using static EVDARIA.Group.Common.RequestModel.EmptyRunningAuthVoucherRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.EmptyRunningAuthVoucherDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EmptyRunningAuthVoucherRepository : BaseRepository<EmptyRunningAuthVoucherDataVM>, IEmptyRunningAuthVoucherRepository
    {
        /// <summary>
        /// Returns the rows of GET_BRN's branch cursor for one controlling value, or a one-row
        /// Status_Message table when the procedure reports an error.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherBranchData(EmptyRunningAuthVoucherReqBranch inputParameter)
        {
            try
            {
                ErrorModelcs objerror = new ErrorModelcs();
                DataTable objTbledetails = new DataTable();
                OracleDynamicParameters SP_Params = new OracleDynamicParameters();

                // Parameter order and names must match the GET_BRN signature, because the
                // procedure binds them by name and type.
                SP_Params.Add(":CNTR", inputParameter.controlling, OracleMappingType.Varchar2, ParameterDirection.Input);
                SP_Params.Add(":BRN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // ERRMSG is the only signal of failure the method checks, and size 500 caps the
                // message length the driver accepts back.
                SP_Params.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // Output parameters such as ERRMSG are only filled after this call executes, so
                // the Get below must come after it.
                var result = DbConnection.QueryMultiple("cp_erav_pkg.GET_BRN", SP_Params, commandType: CommandType.StoredProcedure);
                var Errorparamater = SP_Params.Get<string>("@ERRMSG");
                // A null ERRMSG means success, and the cursor is read. Any message means the
                // cursor is ignored and the message becomes the table's only row.
                if (Errorparamater != null)
                {
                    objerror.Status_Message = Errorparamater;
                    DataRow row = null;
                    // The error table has one string column named Status_Message, so callers can
                    // detect failure by checking for that column.
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    objTbledetails.Columns.Add(dc);
                    row = objTbledetails.NewRow();
                    row[0] = objerror.Status_Message;
                    objTbledetails.Rows.Add(row);
                }
                else
                {
                    // Reflection pulls Dapper's private "reader" field out of the GridReader to
                    // reach the underlying OracleDataReader, which is positioned on the first
                    // result set, here BRN_CUR.
                    var reader = result.GetType()
                        .GetField("reader",
                            BindingFlags.NonPublic | BindingFlags.Instance)
                        .GetValue(result) as Oracle.ManagedDataAccess.Client.OracleDataReader;

                    // With no rows, the table is returned with no columns and no rows, the same as
                    // an empty result.
                    if (reader.HasRows)
                    {
                        // Load takes its columns from the reader's schema, so column names come
                        // straight from the cursor's SELECT list.
                        objTbledetails.Load(reader);
                    }
                }
                return objTbledetails;
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace. No logging or
                // translation happens here, so database exceptions reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Calls GET_REFNO for a branch and dType and returns the numeric UPDNO output wrapped in a
        /// list object. On error, Error is set instead and UPDNO keeps its default.
        /// </summary>
        public EmptyRunningAuthVoucherRefNumberList getEmptyRunningAuthVoucherRefNumber(EmptyRunningAuthVoucherReqRefNumber inputParameter)
        {
            try
            {
                ErrorModelcs objerror = new ErrorModelcs();
                EmptyRunningAuthVoucherRefNumberList objList = new EmptyRunningAuthVoucherRefNumberList();
                OracleDynamicParameters SP_Params = new OracleDynamicParameters();

                SP_Params.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                SP_Params.Add(":DTYP", inputParameter.dType, OracleMappingType.Varchar2, ParameterDirection.Input);
                // UPDNO is a scalar output, not a cursor, so nothing is read from the result grid
                // for this call.
                SP_Params.Add(":UPDNO", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                SP_Params.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var result = DbConnection.QueryMultiple("cp_erav_pkg.GET_REFNO", SP_Params, commandType: CommandType.StoredProcedure);
                // UPDNO is read before ERRMSG is checked, but it is only copied into the result on
                // the success path.
                var UPDNO = SP_Params.Get<double>("@UPDNO");
                var Errorparamater = SP_Params.Get<string>("@ERRMSG");
                // Exactly one of Error or UPDNO is assigned. For example, if ERRMSG comes back
                // non-null, objList.Error.Status_Message holds that text and UPDNO is left
                // untouched.
                if (Errorparamater != null)
                {
                    objerror.Status_Message = Errorparamater;
                    objList.Error = objerror;
                }
                else
                {
                    objList.UPDNO = UPDNO;
                }
                return objList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as the branch lookup, but it passes a branch code to GET_FLEETNO and loads
        /// FLT_CUR, its only cursor.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherFleetNumerData(EmptyRunningAuthVoucherReqFleetNumber inputParameter)
        {
            try
            {
                ErrorModelcs objerror = new ErrorModelcs();
                DataTable objTbledetails = new DataTable();
                OracleDynamicParameters SP_Params = new OracleDynamicParameters();

                SP_Params.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                SP_Params.Add(":FLT_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // Only one ref cursor is declared, so the first result set the reflected reader
                // exposes is FLT_CUR.
                var result = DbConnection.QueryMultiple("cp_erav_pkg.GET_FLEETNO", SP_Params, commandType: CommandType.StoredProcedure);
                var Errorparamater = SP_Params.Get<string>("@ERRMSG");
                // On error the Status_Message table replaces the fleet rows, so callers cannot
                // tell an error table from data by row count alone.
                if (Errorparamater != null)
                {
                    objerror.Status_Message = Errorparamater;
                    DataRow row = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    objTbledetails.Columns.Add(dc);
                    row = objTbledetails.NewRow();
                    row[0] = objerror.Status_Message;
                    objTbledetails.Rows.Add(row);
                }
                else
                {
                    // Reaches the OracleDataReader behind the GridReader so DataTable.Load can
                    // copy the cursor without a typed model.
                    var reader = result.GetType()
                        .GetField("reader",
                            BindingFlags.NonPublic | BindingFlags.Instance)
                        .GetValue(result) as Oracle.ManagedDataAccess.Client.OracleDataReader;

                    if (reader.HasRows)
                    {
                        objTbledetails.Load(reader);
                    }
                }
                return objTbledetails;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs SHOW_FLTSEL with six selection inputs and returns nine typed detail lists in one
        /// object, or only Error when ERRMSG is set.
        /// </summary>
        public EmptyRunningAuthVoucherShowDataList getEmptyRunningAuthVoucherShowData(EmptyRunningAuthVoucherReqShowData inputParameter)
        {
            try
            {
                ErrorModelcs objerror = new ErrorModelcs();
                EmptyRunningAuthVoucherShowDataList objList = new EmptyRunningAuthVoucherShowDataList();

                // The lists start as null and are assigned only on the success path. On error the
                // result's list properties are not set here.
                List<EmptyRunningAuthVoucherBrnDtl> vouBrnDtls = null;
                List<EmptyRunningAuthVoucherFleetDtl> vouFleetDtls = null;
                List<EmptyRunningAuthVoucherPayBrnDtl> vouPayBrnDtls = null;
                List<EmptyRunningAuthVoucherFuelBrnDtl> vouFuelBrnDtls = null;
                List<EmptyRunningAuthVoucherCleanerDtl> vouCleanerDtls = null;
                List<EmptyRunningAuthVoucherStockDtl> vouStockDtls = null;
                List<EmptyRunningAuthVoucherBankDtl> vouBankDtls = null;
                List<EmptyRunningAuthVoucherPendingDtl> vouPendingDtls = null;
                List<EmptyRunningAuthVoucherGPSDtl> vouGPSDtls = null;


                OracleDynamicParameters SP_Params = new OracleDynamicParameters();

                SP_Params.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                SP_Params.Add(":ACNTR", inputParameter.acCntr, OracleMappingType.Varchar2, ParameterDirection.Input);
                SP_Params.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                SP_Params.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                SP_Params.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                SP_Params.Add(":VEHNO", inputParameter.vehNo, OracleMappingType.Varchar2, ParameterDirection.Input);

                // Nine cursor outputs are declared in a fixed order, and the Read calls below
                // consume result sets in this same order.
                SP_Params.Add(":BRN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":FLTDTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":PAYBRN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":FUELBRN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":CLNER_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":STOCK_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":BNKAC_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":PENDG_VOU", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":GPS_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);

                // ERRMSG comes after the cursors and is the only scalar output of this procedure.
                SP_Params.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var target = "cp_erav_pkg.SHOW_FLTSEL";
                // QueryMultiple returns one grid whose result sets are consumed one at a time by
                // the Read calls.
                var result = DbConnection.QueryMultiple(target, SP_Params, commandType: CommandType.StoredProcedure);
                var Errorparamater = SP_Params.Get<string>("@ERRMSG");
                // On error the cursors are left unread and only Error is populated.
                if (Errorparamater != null)
                {
                    objerror.Status_Message = Errorparamater;
                    objList.Error = objerror;
                }
                else
                {
                    // Each Read takes the next result set, so the order of these nine calls must
                    // match the cursor order above. Swapping two would map one cursor's columns
                    // onto another type. Dapper maps columns to properties by name.
                    vouBrnDtls = result.Read<EmptyRunningAuthVoucherBrnDtl>().ToList();
                    vouFleetDtls = result.Read<EmptyRunningAuthVoucherFleetDtl>().ToList();
                    vouPayBrnDtls = result.Read<EmptyRunningAuthVoucherPayBrnDtl>().ToList();
                    vouFuelBrnDtls = result.Read<EmptyRunningAuthVoucherFuelBrnDtl>().ToList();
                    vouCleanerDtls = result.Read<EmptyRunningAuthVoucherCleanerDtl>().ToList();
                    vouStockDtls = result.Read<EmptyRunningAuthVoucherStockDtl>().ToList();
                    vouBankDtls = result.Read<EmptyRunningAuthVoucherBankDtl>().ToList();
                    vouPendingDtls = result.Read<EmptyRunningAuthVoucherPendingDtl>().ToList();
                    vouGPSDtls = result.Read<EmptyRunningAuthVoucherGPSDtl>().ToList();

                    // Copying the lists into objList happens only after all nine reads succeed. An
                    // exception in any Read leaves nothing partially returned, because it
                    // propagates through the rethrow.
                    objList.voucherBrnDtls = vouBrnDtls;
                    objList.voucherFleetDtls = vouFleetDtls;
                    objList.voucherPayBrnDtls = vouPayBrnDtls;
                    objList.voucherFuelBrnDtls = vouFuelBrnDtls;
                    objList.voucherCleanerDtls = vouCleanerDtls;
                    objList.voucherStockDtls = vouStockDtls;
                    objList.voucherBankDtls = vouBankDtls;
                    objList.voucherPendingDtls = vouPendingDtls;
                    objList.voucherGPSDtls = vouGPSDtls;
                }
                return objList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up next-booking branches for a division code through NEXTBKGBRN, using the same
        /// table-or-error shape as the other DataTable methods.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherNextBkgBranchData(EmptyRunningAuthVoucherReqNextBkgBranch inputParameter)
        {
            try
            {
                ErrorModelcs objerror = new ErrorModelcs();
                DataTable objTbledetails = new DataTable();
                OracleDynamicParameters SP_Params = new OracleDynamicParameters();

                SP_Params.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                SP_Params.Add(":BRN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                SP_Params.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                // DIVCD is the only input, and BRN_CUR is the single cursor the reader below
                // exposes.
                var result = DbConnection.QueryMultiple("cp_erav_pkg.NEXTBKGBRN", SP_Params, commandType: CommandType.StoredProcedure);
                var Errorparamater = SP_Params.Get<string>("@ERRMSG");
                if (Errorparamater != null)
                {
                    objerror.Status_Message = Errorparamater;
                    DataRow row = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    objTbledetails.Columns.Add(dc);
                    row = objTbledetails.NewRow();
                    row[0] = objerror.Status_Message;
                    objTbledetails.Rows.Add(row);
                }
                else
                {
                    // As in the other DataTable methods, this reads the underlying
                    // OracleDataReader through reflection instead of a typed Read.
                    var reader = result.GetType()
                        .GetField("reader",
                            BindingFlags.NonPublic | BindingFlags.Instance)
                        .GetValue(result) as Oracle.ManagedDataAccess.Client.OracleDataReader;

                    if (reader.HasRows)
                    {
                        objTbledetails.Load(reader);
                    }
                }
                return objTbledetails;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
