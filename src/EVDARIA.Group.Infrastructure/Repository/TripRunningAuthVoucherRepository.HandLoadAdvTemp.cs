/*
 * Runs the stored procedure CP_TEV_IBL_OBL.HANDLOADADVTEMPCAL for one fleet and voucher and
 * returns its result as a DataTable. The request's detail rows are split into parallel per-field
 * arrays, which are passed as PL/SQL associative arrays along with scalar inputs. The procedure
 * returns a ref cursor and an error-message output. A non-null message produces a one-row table
 * holding that message, and otherwise the cursor rows are loaded into the table.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using System.Data;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        #region<TripRunningAuthVoucher  detail Bill BalAmt>
        /// <summary>
        /// Returns either the cursor rows or a single Status_Message row, so callers must check
        /// which columns the table has.
        /// </summary>
        public DataTable getTripRunningAuthVoucherHandLoadAdvTempDtl(TripRunningAuthVoucherLoadAdvTempRequestVM inputParameter)
        {
            // These stay null when the request list is null or empty, and null is then bound for
            // every array parameter.
            string[] CLNDT = null;
            string[] CLNNO = null;
            string[] FRMBRN = null;
            string[] TOBRN = null;
            string[] SDLDT = null;
            double[] ACTWGT = null;

            if (inputParameter.voucherLoadAdvTempReqLists != null && inputParameter.voucherLoadAdvTempReqLists.Count > 0)
            {
                // All six arrays are projected from the same list in the same order, so index i in
                // each array describes the same request row. For example, two rows give six arrays
                // of length 2.
                CLNDT = inputParameter.voucherLoadAdvTempReqLists.Select(s => s.CLNDT).ToArray();
                CLNNO = inputParameter.voucherLoadAdvTempReqLists.Select(s => s.CLNNO).ToArray();
                FRMBRN = inputParameter.voucherLoadAdvTempReqLists.Select(s => s.FRMBRN).ToArray();
                TOBRN = inputParameter.voucherLoadAdvTempReqLists.Select(s => s.TOBRN).ToArray();
                SDLDT = inputParameter.voucherLoadAdvTempReqLists.Select(s => s.SDLDT).ToArray();
                ACTWGT = inputParameter.voucherLoadAdvTempReqLists.Select(s => s.ACTWGT).ToArray();
            }
            ErrorModelcs errorModelData = new ErrorModelcs();
            DataTable dt = new DataTable();
            try
            {
                OracleDynamicParameters p = new OracleDynamicParameters();
               
                p.Add(":FLTNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":TEMPREFID", inputParameter.tempRefId, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":BRNCD", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":DLYBRN", inputParameter.dlyBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":FLTBRN", inputParameter.fleetBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":CITY", inputParameter.city, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":VOUDT", inputParameter.voucherDt, OracleMappingType.Varchar2, ParameterDirection.Input);
               
                // Each array goes to the procedure as an associative array, paired element by
                // element with the other arrays.
                p.Add(":FRMBRN", FRMBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray); 
                p.Add(":TOBRN", TOBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":CLNDT", CLNDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":CLNNO", CLNNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":SDLDT", SDLDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":ACTWGT", ACTWGT, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);

                // The ref cursor output becomes the result set that QueryMultiple exposes.
                p.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // An explicit size is given because a Varchar2 output needs a buffer, and messages
                // longer than 500 characters would not fit.
                p.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                var data = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.HANDLOADADVTEMPCAL", p, commandType: CommandType.StoredProcedure);
                var sStatus = p.Get<string>("@ERRMSG");
                // Any non-null message is treated as the result, and the cursor is not read.
                if (sStatus != null)
                {
                    errorModelData.Status_Message = sStatus;
                    DataRow dr = null;
                    // The error table has one string column and one row carrying the message.
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = Type.GetType("System.String");
                    dt.Columns.Add(dc);
                    dr = dt.NewRow();
                    dr[0] = errorModelData.Status_Message;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // Dapper does not expose the underlying OracleDataReader publicly, so it is
                    // taken by reflection from the GridReader's non-public "reader" field. This
                    // depends on that internal field existing with this type.
                    var reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)data.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(data);
                    // When the cursor is empty, the table is returned with no columns and no rows.
                    if (reader.HasRows)
                        dt.Load(reader);
                }
                return dt;
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }
        #endregion
    }
}
