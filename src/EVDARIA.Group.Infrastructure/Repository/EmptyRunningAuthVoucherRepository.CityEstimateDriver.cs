/*
 * Fetches lookup data for empty-running authorization vouchers by calling stored procedures in the
 * Oracle package cp_erav_pkg through Dapper, using OracleDynamicParameters for typed input, output
 * and ref-cursor parameters. Each method binds request fields as inputs, declares its output
 * values and cursors, runs the procedure with QueryMultiple, then checks an output message to
 * choose between an error result and the cursor data. City data is returned as a DataTable, while
 * estimate and driver data are mapped into view-model lists. Because the grid is a using
 * declaration, cursors are read before each method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Common.RequestModel.EmptyRunningAuthVoucherRequestVM;
using System.Net.NetworkInformation;
using System.Net.Mail;
using Dapper;
using Dapper.Oracle;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EmptyRunningAuthVoucherRepository : BaseRepository<EmptyRunningAuthVoucherDataVM>, IEmptyRunningAuthVoucherRepository
    {
        /// <summary>
        /// Returns the cities for the next booking branch. The table takes one of three shapes: one
        /// Status_Message column holding the procedure's message, the rows of CITY_CUR, or a table
        /// with no columns when the cursor is empty.
        /// </summary>
        public DataTable getEmptyRunningAuthVoucherCityData(EmptyRunningAuthVoucherReqCity inputParameter)
        {
            try
            {
                ErrorModelcs successModel = new ErrorModelcs();
                DataTable voucher3List = new DataTable();
                var parameter = new OracleDynamicParameters();

                parameter.Add(":NEXTBKGBRN", inputParameter.nextBkgBranch, OracleMappingType.Varchar2, ParameterDirection.Input);

                // The ref cursor output is what QueryMultiple exposes as the result set read
                // later; the error text comes back separately in ERRMSG.
                parameter.Add(":CITY_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // Varchar2 outputs need a size; 500 is the room given for the message text.
                parameter.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                using var grid = DbConnection.QueryMultiple(sql: "cp_erav_pkg.GET_CITY", param: parameter, commandType: CommandType.StoredProcedure);
                // Output parameters are populated once QueryMultiple has executed the procedure. A
                // non-null message is treated as failure and null as success, so an empty cursor
                // with no message still counts as success.
                var Message = parameter.Get<string>("@ERRMSG");
                if (Message != null)
                {
                    successModel.Status_Message = Message;

                    DataRow objRow = null;

                    //Add Title column
                    DataColumn titleCol = new DataColumn("Status_Message");
                    // The column is typed as string so the message text can be stored in it.
                    titleCol.DataType = Type.GetType("System.String");
                    voucher3List.Columns.Add(titleCol);

                    //Add new row
                    objRow = voucher3List.NewRow();
                    objRow[0] = successModel.Status_Message;
                    voucher3List.Rows.Add(objRow);

                }
                else
                {
                    // Takes the non-public "reader" field from Dapper's grid by reflection and
                    // casts it to OracleDataReader so the whole cursor can be handed to
                    // DataTable.Load. This depends on the grid keeping an instance field with
                    // exactly that name.
                    var readera = (Oracle.ManagedDataAccess.Client.OracleDataReader)grid.GetType().GetField("reader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(grid);
                    // When HasRows is false nothing is loaded, so the caller gets a table with no
                    // columns and no rows.
                    if (readera.HasRows)
                    {
                        // Load builds the table's columns from the reader's schema and copies
                        // every row.
                        voucher3List.Load(readera);
                    }
                }

                return voucher3List;
            }
            catch (Exception ex)
            {   
                // A bare throw rethrows the exception with its original stack trace, so callers
                // see the database or reflection error unchanged.
                throw;
            }
        }

        /// <summary>
        /// Computes a trip estimate from 15 inputs. The procedure returns fuel, charge and route
        /// figures as scalar outputs plus two cursors. The figures and lists are filled only when
        /// MSG is exactly "DONE"; any other value, including null, sets Error instead.
        /// </summary>
        public EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherEstimateList getEmptyRunningAuthVoucherEstimateData(EmptyRunningAuthVoucherReqEstimate inputParameter)
        {
            try
            {
                ErrorModelcs successModel = new ErrorModelcs();
                EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherEstimateList voucherList = new EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherEstimateList();
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherEstimateListref> voucherEstimateListrefs = null;
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDefInfo2> voucherDefInfo2s = null;
                var parameter = new OracleDynamicParameters();

                parameter.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TTYPE", inputParameter.ttype, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":ERAVTYP", inputParameter.ERAVType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FRMBRN", inputParameter.fromBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TOBRN", inputParameter.toBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The fleet number and both pin codes are bound as Double rather than Varchar2, so
                // they are passed as numbers.
                parameter.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Double, ParameterDirection.Input);
                parameter.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FLAG", inputParameter.flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TOCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FMSTATE", inputParameter.fmState, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FMDISTRICT", inputParameter.fmDist, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FMPINCODE", inputParameter.fmPinCode, OracleMappingType.Double, ParameterDirection.Input);
                parameter.Add(":TOSTATE", inputParameter.toState, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TODISTRICT", inputParameter.toDist, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TOPINCODE", inputParameter.toPinCode, OracleMappingType.Double, ParameterDirection.Input);
                
                // Each numeric output is declared with the same 500 size as the string outputs.
                parameter.Add(":MAXKM", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":KMPL", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":FIXLITERS", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":DIESELRATE", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":DIESELAMT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":TPAMT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":DRIVERCHARGES", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":TOLL", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":ENR", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameter.Add(":OFLV", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":ROTID", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                parameter.Add(":V_FRMCITY1", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                parameter.Add(":V_TOCITY1", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // Cursor order matters here: FUELBRNCUR is declared before DEF_CUR, and the two
                // grid reads further down consume the cursors in that order.
                parameter.Add(":FUELBRNCUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":DEF_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);

                using var grid = DbConnection.QueryMultiple(sql: "cp_erav_pkg.GET_ESTIMATE", param: parameter, commandType: CommandType.StoredProcedure);
                // All outputs are read right after execution, before MSG is checked, so they are
                // fetched even when the procedure reports an error.
                double _MAXKM = parameter.Get<double>("@MAXKM");
                double _KMPL = parameter.Get<double>("@KMPL");
                double _FIXLITERS = parameter.Get<double>("@FIXLITERS");
                double _DIESELRATE = parameter.Get<double>("@DIESELRATE");
                double _DIESELAMT = parameter.Get<double>("@DIESELAMT");
                double _TPAMT = parameter.Get<double>("@TPAMT");
                double _DRIVERCHARGES = parameter.Get<double>("@DRIVERCHARGES");
                double _TOLL = parameter.Get<double>("@TOLL");
                double _ENR = parameter.Get<double>("@ENR");
                string _MSG = parameter.Get<string>("@MSG");
                double _OFLV = parameter.Get<double>("@OFLV");
                double _ROTID = parameter.Get<double>("@ROTID");
                string _V_FRMCITY1 = parameter.Get<string>("@V_FRMCITY1");
                string _V_TOCITY1 = parameter.Get<string>("@V_TOCITY1");

                // The comparison is ordinal and case-sensitive. For example, "done" or "DONE "
                // would take the error branch, and that text would become the Status_Message.
                if (_MSG != "DONE")
                {
                    successModel.Status_Message = _MSG;
                    voucherList.Error = successModel;
                }
                else
                {
                    // The scalar results are copied onto the result only on success; on error they
                    // are left as this method found them.
                    voucherList.MAXKM = _MAXKM;
                    voucherList.KMPL = _KMPL;
                    voucherList.FIXLITERS = _FIXLITERS;
                    voucherList.DIESELRATE = _DIESELRATE;
                    voucherList.DIESELAMT = _DIESELAMT;
                    voucherList.TPAMT = _TPAMT;
                    voucherList.DRIVERCHARGES = _DRIVERCHARGES;
                    voucherList.TOLL = _TOLL;
                    voucherList.ENR = _ENR;
                    voucherList.OFLV = _OFLV;
                    voucherList.ROTID = _ROTID;
                    voucherList.V_FRMCITY1 = _V_FRMCITY1;
                    voucherList.V_TOCITY1 = _V_TOCITY1;

                    // The first Read maps FUELBRNCUR and the second maps DEF_CUR. Swapping these
                    // two lines would map each cursor onto the wrong row type.
                    voucherEstimateListrefs = grid.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherEstimateListref>().ToList();
                    voucherDefInfo2s = grid.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDefInfo2>().ToList();
                    voucherList.voucherEstimateListrefs = voucherEstimateListrefs;
                    voucherList.voucherDefInfos2 = voucherDefInfo2s;
                }

                return voucherList;
            }
            catch (Exception ex)
            {   
                // Rethrows unchanged; the unused ex variable does not alter the exception that
                // propagates.
                throw;
            }
        }

        /// <summary>
        /// Loads the details for up to two driver codes under a fleet branch. Each code gets its
        /// own cursor, DRV_CUR1 and DRV_CUR2, and ERRMSG signals failure.
        /// </summary>
        public EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDriverDataList getEmptyRunningAuthVoucherDriverData(EmptyRunningAuthVoucherReqDriver inputParameter)
        {
            try
            {
                ErrorModelcs successModel = new ErrorModelcs();
                EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDriverDataList driverList = new EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDriverDataList();
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDriver1> voucherDriver1s = null;
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDriver2> voucherDriver2s = null;
                var parameter = new OracleDynamicParameters();

                parameter.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":DRVRCD1", inputParameter.driverCode1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":DRVRCD2", inputParameter.driverCode2, OracleMappingType.Varchar2, ParameterDirection.Input);

                parameter.Add(":DRV_CUR1", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":DRV_CUR2", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // The procedure name is held in a local variable, whereas the other two methods
                // pass it inline.
                string storedProcedureName = "cp_erav_pkg.SHOW_DRIVER";

                using var grid = DbConnection.QueryMultiple(sql: storedProcedureName, param: parameter, commandType: CommandType.StoredProcedure);

                var Message = parameter.Get<string>("@ERRMSG");
                // As with the city lookup, a null ERRMSG means success and any non-null text is
                // copied into Error.
                if (Message != null)
                {
                    successModel.Status_Message = Message;
                    driverList.Error = successModel;

                }
                else
                {
                    // Each code gets its own cursor, read in declaration order: DRV_CUR1 maps to
                    // the Driver1 type and DRV_CUR2 to the Driver2 type.
                    voucherDriver1s = grid.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDriver1>().ToList();
                    voucherDriver2s = grid.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDriver2>().ToList();
                    driverList.voucherDriver1s = voucherDriver1s;
                    driverList.voucherDriver2s = voucherDriver2s;
                }

                // On error the two driver lists are never assigned here, so callers should check
                // Error before reading them.
                return driverList;
            }
            catch (Exception ex)
            {   
                // Rethrows with the original stack trace, so callers see the database error
                // unchanged.
                throw;
            }
        }
    }
}
