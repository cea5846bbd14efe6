/*
 * Calls two stored procedures in the CP_TEV_IBL_OBL Oracle package through Dapper.Oracle
 * parameters on DbConnection. The cost method sends fleet, vehicle, route and three parallel
 * consignment arrays, then copies toll, fuel, trip cost and revenue from scalar output parameters
 * into a cost model. The suggestion method sends branch, origin, destination and body values and
 * loads the returned ref cursor into a DataTable. Both treat a non-null ERRMSG output as failure:
 * the cost model then carries only the error, and the table holds a single Status_Message row.
 */
using Dapper;
using Dapper.Oracle;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Data;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        public TripRunningAuthVoucherCostVM.TripRunningAuthVoucherCostList getTripRunningAuthVoucherCostData(TripRunningAuthVoucherCostRequestVM inputParameter)
        {
            TripRunningAuthVoucherCostVM.TripRunningAuthVoucherCostList Getdt = null;
            try
            {
                // These stay null when the request list is null or empty, and null is then bound
                // to the three array parameters.
                string[] clnNooutput = null, clnBrnoutput = null, clnDtoutput = null;

                if (inputParameter.voucherCostReqLists != null && inputParameter.voucherCostReqLists.Count > 0)
                {
                    // All three arrays are projected from the same list in the same order, so
                    // index i in each refers to the same request item; two items give three arrays
                    // of length 2.
                    clnNooutput = inputParameter.voucherCostReqLists.Select(s => s.CLNNO).ToArray();
                    clnBrnoutput = inputParameter.voucherCostReqLists.Select(s => s.CLNBRN).ToArray();
                    clnDtoutput = inputParameter.voucherCostReqLists.Select(s => s.CLNDT).ToArray();
                }
                ErrorModelcs Error = new ErrorModelcs();
                Getdt = new TripRunningAuthVoucherCostVM.TripRunningAuthVoucherCostList();

                var p = new OracleDynamicParameters();
                p.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":VEHNO", inputParameter.vehNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":MODEL", inputParameter.model, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":FRMCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":TOCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":MAX_KM", inputParameter.maxKM, OracleMappingType.Double, ParameterDirection.Input);
                // PLSQLAssociativeArray sends the whole array as one PL/SQL index-by table
                // parameter rather than one value.
                p.Add(":CLNNO", clnNooutput, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":CLNBRN", clnBrnoutput, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":CLNDT", clnDtoutput, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                // Output parameters are declared with a size of 500 so the provider reserves room
                // for the returned values.
                p.Add(":TOLLCASH", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                p.Add(":CASHTOLL", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                p.Add(":FASTTAGTOLL", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                p.Add(":FASTAG_AMT", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                p.Add(":REFR_FUEL", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                p.Add(":TRIPCOST", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                p.Add(":REVENUE", null, OracleMappingType.Double, ParameterDirection.Output, 500);
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                // Output parameter values are only available after the procedure has run, so they
                // are read after this call.
                var procresult = DbConnection.QueryMultiple("cp_tev_ibl_obl.GET_COST", p, commandType: CommandType.StoredProcedure);

                double tollcash = p.Get<double>("@TOLLCASH");
                double cashtoll = p.Get<double>("@CASHTOLL");
                double fasttagtoll = p.Get<double>("@FASTTAGTOLL");
                double fasttag_amt = p.Get<double>("@FASTAG_AMT");
                string refr_fuel = p.Get<string>("@REFR_FUEL");
                double tripcost = p.Get<double>("@TRIPCOST");
                double revenue = p.Get<double>("@REVENUE");
                string errMsg = p.Get<string>("@ERRMSG");
                // Any non-null message counts as failure; the cost fields are then left at their
                // defaults and only Error is set.
                if (errMsg != null)
                {

                    Error.Status_Message = errMsg;
                    Getdt.Error = Error;

                }
                else
                {
                    Getdt.TOLLCASH = tollcash;
                    Getdt.CASHTOLL = cashtoll;
                    Getdt.FASTTAGTOLL = fasttagtoll;
                    Getdt.FASTAG_AMT = fasttag_amt;
                    Getdt.REFR_FUEL = refr_fuel;
                    Getdt.TRIPCOST = tripcost;
                    Getdt.REVENUE = revenue;
                }
            }
            catch (Exception Ex)
            {

                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }

            return Getdt;
        }

        public System.Data.DataTable getTripRunningAuthVoucherERAVSuggestDtl(TripRunningAuthVoucherERAVSuggestRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs Error = new ErrorModelcs();
                DataTable getData = new DataTable();
                var p = new OracleDynamicParameters();
                p.Add(":BKGBRN", inputParameter.bkgBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":FRMCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":FRMSTATE", inputParameter.fromState, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":FRMDIST", inputParameter.fromDist, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":FRMPIN", inputParameter.fromPIN, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":TOCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":FLTBRN", inputParameter.fleetBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":BODY", inputParameter.body, OracleMappingType.Varchar2, ParameterDirection.Input);

                // The procedure opens this ref cursor to return the suggestion rows; it is read
                // through the result reader below.
                p.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                var procresult = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.ERAVSUGGEST", p, commandType: CommandType.StoredProcedure);

                string errMsg = p.Get<string>("@ERRMSG");

                // On failure the table is rebuilt as one string column with one row, so callers
                // still get a DataTable and must check for a Status_Message column.
                if (errMsg != null)
                {

                    Error.Status_Message = errMsg;

                    DataRow dr = null;

                    DataColumn dt_Status = new DataColumn("Status_Message");

                    dt_Status.DataType = System.Type.GetType("System.String");

                    getData.Columns.Add(dt_Status);

                    dr = getData.NewRow();

                    dr[0] = Error.Status_Message;

                    getData.Rows.Add(dr);

                }
                else 
                {
                    // Reflection reads the non-public instance field named reader from the grid
                    // reader to reach the OracleDataReader behind the ref cursor; if no field of
                    // that name exists, GetField returns null and the chained GetValue call
                    // throws.
                    var readerField = procresult.GetType().GetField("reader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(procresult);

                    var rd = (Oracle.ManagedDataAccess.Client.OracleDataReader)readerField;

                    // With no rows the table is returned with no columns and no rows, which
                    // differs from the single-column error table.
                    if (rd.HasRows)
                    {
                        // Load takes its column names and types from the reader's schema.
                        getData.Load(rd);
                    }
                }
                // The result is the error table, the loaded rows, or an empty table.
                return getData;

            }
            catch (Exception Ex)
            {

                throw;
            }
        }

    }
}
