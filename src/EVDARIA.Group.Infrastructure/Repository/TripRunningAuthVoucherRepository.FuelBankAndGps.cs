/*
 * Wraps six stored procedures in the CP_TEV_IBL_OBL Oracle package that return fuel, bank, bank
 * account, GPS and fuel branch data for trip running authorization vouchers. Each method binds its
 * request fields as Varchar2 inputs, adds one or two ref cursor outputs and a 500-character ERRMSG
 * output, and runs the procedure through QueryMultiple on the DbConnection inherited from
 * BaseRepository. ERRMSG is checked before any cursor is read: a non-null message becomes the
 * result's Error, or a one-row Status_Message table, and the cursors are left unread. Three
 * methods return typed view models mapped by Dapper; three return a DataTable loaded straight from
 * the provider's data reader.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Linq;
using System.Reflection;
using Oracle.ManagedDataAccess.Client;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class TripRunningAuthVoucherRepository : BaseRepository<TripRunningAuthVoucherBranchSelectionVM>, ITripRunningAuthVoucherRepository
    {
        /// <summary>
        /// Fills fuel info for a fleet and route from GET_FUEL_INFO_MA, which also returns an MA
        /// flag besides the cursor. On error only Error is set, so fuelInfoList and MaFlag keep
        /// their defaults.
        /// </summary>
        public TripRunningAuthVoucherGetFuelInfoVM.TripRunningAuthVoucherFuelInfo getTripRunningAuthVoucherFuelInfoData(TripRunningAuthVoucherFuelRequestVM inputParameter)
        {
            try
            {

                // Only filled and attached to the result when the procedure reports an error.
                ErrorModelcs objRespStatus = new ErrorModelcs();
                TripRunningAuthVoucherGetFuelInfoVM.TripRunningAuthVoucherFuelInfo tripRunningAuthVoucherFuelInfoData = new TripRunningAuthVoucherGetFuelInfoVM.TripRunningAuthVoucherFuelInfo();
                List<TripRunningAuthVoucherGetFuelInfoVM.TripRunningAuthVoucherFuelInfoList> objFuelInfoLs = null;

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":FLEETNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":FCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":TCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DOCBRN", inputParameter.docBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DOCTYP", inputParameter.docType, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":FUEL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // The flag and ERRMSG are output Varchar2 values, so each needs a buffer size; 500
                // characters is the most the procedure can hand back here.
                param.Add(":FUEL_MA_FLAG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                // The output values are read right after this call and before any cursor row, so
                // the error check never depends on the rows being consumed.
                var results = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.GET_FUEL_INFO_MA", param, commandType: CommandType.StoredProcedure);
                string errmsg = param.Get<string>("@ERRMSG");
                string maFlag = param.Get<string>("@FUEL_MA_FLAG");
                // Any non-null message, whatever its text, counts as failure and skips the cursor;
                // a null message is the only success signal.
                if (errmsg != null)
                {
                    objRespStatus.Status_Message = errmsg;
                    tripRunningAuthVoucherFuelInfoData.Error = objRespStatus;
                }
                else
                {
                    // Read(true) buffers every row of the first result set into memory, and ToList
                    // gives the result a list it can hold after the reader moves on.
                    objFuelInfoLs = results.Read<TripRunningAuthVoucherGetFuelInfoVM.TripRunningAuthVoucherFuelInfoList>(true).ToList();
                    tripRunningAuthVoucherFuelInfoData.fuelInfoList = objFuelInfoLs;
                    tripRunningAuthVoucherFuelInfoData.MaFlag = maFlag;
                    // For example, maFlag "M" returns MaFlag = "M" with fuelInfoList null even
                    // when the cursor had rows; any other value, null included, keeps the list.
                    if (maFlag == "M")
                    {
                        tripRunningAuthVoucherFuelInfoData.fuelInfoList = null;
                    }
                }
                return tripRunningAuthVoucherFuelInfoData;

            }
            catch (Exception)
            {

                // A bare throw passes the exception up with its original stack trace; nothing is
                // logged or wrapped here.
                throw;
            }
        }

        /// <summary>
        /// Same pattern as the MA variant but keyed also by division code, with one cursor and no
        /// flag output. The list is set only on success.
        /// </summary>
        public TripRunningAuthVoucherFuelInfoCCSVM.TripRunningAuthVoucherFuelInfoCCSList getTripRunningAuthVoucherFuelInfoCCS(TripRunningAuthVoucherFuelInfoCCSRequestVM inputParameter)
        {
            try
            {

                ErrorModelcs objRespStatus = new ErrorModelcs();
                TripRunningAuthVoucherFuelInfoCCSVM.TripRunningAuthVoucherFuelInfoCCSList tripRunningAuthVoucherFuelInfoCCSData = new TripRunningAuthVoucherFuelInfoCCSVM.TripRunningAuthVoucherFuelInfoCCSList();
                List<TripRunningAuthVoucherFuelInfoCCSVM.TripRunningAuthVoucherFuelInfoCCS> objFuelInfoCCSLs = null;

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":FLEETNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":FCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":TCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
               
                param.Add(":CCSFUEL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                var results = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.GET_FUEL_INFO", param, commandType: CommandType.StoredProcedure);
                string errmsg = param.Get<string>("@ERRMSG");
               
                if (errmsg != null)
                {
                    objRespStatus.Status_Message = errmsg;
                    tripRunningAuthVoucherFuelInfoCCSData.Error = objRespStatus;
                }
                else
                {
                    objFuelInfoCCSLs = results.Read<TripRunningAuthVoucherFuelInfoCCSVM.TripRunningAuthVoucherFuelInfoCCS>(true).ToList();
                    tripRunningAuthVoucherFuelInfoCCSData.voucherFuelInfoCCs = objFuelInfoCCSLs;
                    
                }
                return tripRunningAuthVoucherFuelInfoCCSData;

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns bank details for an account centre code as an untyped DataTable, so the cursor's
        /// columns reach the caller as the procedure defines them rather than through a view model.
        /// </summary>
        public DataTable getTripRunningAuthVoucherBankDtl(TripRunningAuthVoucherBankDtlRequestVM inputParameter)
        {
            try
            {

                ErrorModelcs objRespStatus = new ErrorModelcs();
                DataTable dtbankDtl = new DataTable();

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":ACNTRCD", inputParameter.acCntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":BANK_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                var results = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.GET_BANKDTL", param, commandType: CommandType.StoredProcedure);
                string errmsg = param.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    objRespStatus.Status_Message = errmsg;
                    DataRow dr = null;
                    // On error the table gets one string column named Status_Message and one row
                    // holding the message, so an error result differs from data only by its shape.
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dtbankDtl.Columns.Add(dc);
                    dr = dtbankDtl.NewRow();
                    dr[0] = objRespStatus.Status_Message;
                    dtbankDtl.Rows.Add(dr);
                }
                else
                {
                    // Takes the Oracle data reader from the non-public field named reader inside
                    // Dapper's grid reader, so DataTable.Load can read the cursor with its own
                    // schema instead of Dapper's type mapping. This depends on that field name in
                    // the Dapper version in use, and on the connection being Oracle for the cast
                    // to hold.
                    var reader = (OracleDataReader)results.GetType()
                         .GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic)
                         .GetValue(results);

                    // With no rows the table is returned empty with no columns at all: neither the
                    // cursor's schema nor Status_Message is present.
                    if (reader.HasRows)
                    {
                        dtbankDtl.Load(reader);
                    }
                }
                return dtbankDtl;

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns two lists for a fleet from GET_GPS: GPS rows and pending entries. On error only
        /// Error is set and both lists stay null.
        /// </summary>
        public TripRunningAuthVoucherGPSVM.TripRunningAuthVoucherGPSList getTripRunningAuthVoucherGPSData(TripRunningAuthVoucherGPSRequestVM inputParameter)
        {
            try
            {

                ErrorModelcs objRespStatus = new ErrorModelcs();
                TripRunningAuthVoucherGPSVM.TripRunningAuthVoucherGPSList tripRunningAuthVoucherGPSData = new TripRunningAuthVoucherGPSVM.TripRunningAuthVoucherGPSList();
                List<TripRunningAuthVoucherGPSVM.TripRunningAuthVoucherGPS> objGPSLs = null;
                List<TripRunningAuthVoucherGPSVM.TripRunningAuthVoucherGPSPendingTEV> objGPSPendingLs = null;

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":FLEETNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":GPS_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":TEVENRV_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                // The package name is written in lower case here, unlike the other calls; Oracle
                // resolves unquoted names case-insensitively.
                var results = DbConnection.QueryMultiple("cp_tev_ibl_obl.GET_GPS", param, commandType: CommandType.StoredProcedure);
                string errmsg = param.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    objRespStatus.Status_Message = errmsg;
                    tripRunningAuthVoucherGPSData.Error = objRespStatus;
                }
                else
                {
                    // Grids are consumed in order, so the first Read takes the first cursor,
                    // GPS_CUR, and the second takes TEVENRV_CUR. Swapping these two lines would
                    // map each cursor's rows onto the other type.
                    objGPSLs = results.Read<TripRunningAuthVoucherGPSVM.TripRunningAuthVoucherGPS>(true).ToList();
                    objGPSPendingLs = results.Read<TripRunningAuthVoucherGPSVM.TripRunningAuthVoucherGPSPendingTEV>(true).ToList();
                    tripRunningAuthVoucherGPSData.authVoucherGPs = objGPSLs;
                    tripRunningAuthVoucherGPSData.authVoucherGPSPendingTEVs = objGPSPendingLs;
                }
                return tripRunningAuthVoucherGPSData;

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Same DataTable pattern as the bank detail lookup, narrowed by a bank account code as
        /// well as the account centre code, and read from GET_BANKACNO.
        /// </summary>
        public DataTable getTripRunningAuthVoucherBankAccNoDtl(TripRunningAuthVoucherBankAcNoDtlRequestVM inputParameter)
        {
            try
            {

                ErrorModelcs objRespStatus = new ErrorModelcs();
                DataTable dtbankAccNoDtl = new DataTable();

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":ACNTRCD", inputParameter.acCntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":BANKACCD", inputParameter.bankAcCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":BANK_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                var results = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.GET_BANKACNO", param, commandType: CommandType.StoredProcedure);
                string errmsg = param.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    objRespStatus.Status_Message = errmsg;
                    // Error shape matches the other DataTable methods: a single Status_Message
                    // column and a single row.
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dtbankAccNoDtl.Columns.Add(dc);
                    dr = dtbankAccNoDtl.NewRow();
                    dr[0] = objRespStatus.Status_Message;
                    dtbankAccNoDtl.Rows.Add(dr);
                }
                else
                {
                    // Uses the same reflection on Dapper's internal reader field as the bank
                    // detail lookup, with the same dependency on that field name.
                    var reader = (OracleDataReader)results.GetType()
                         .GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic)
                         .GetValue(results);

                    if (reader.HasRows)
                    {
                        dtbankAccNoDtl.Load(reader);
                    }
                }
                return dtbankAccNoDtl;

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns fuel branch details for a fuel branch, division and route from FUEL_BRN_CHNG as
        /// a DataTable. The input names here differ from the fuel info calls (FRMCITY, TOCITY,
        /// DIV_CODE), so they must match this procedure's own parameters.
        /// </summary>
        public DataTable getTripRunningAuthVoucherFuelBrnDtl(TripRunningAuthVoucherFuelBrnDtlRequestVM inputParameter)
        {
            try
            {

                ErrorModelcs objRespStatus = new ErrorModelcs();
                DataTable dtDtl = new DataTable();

                OracleDynamicParameters param = new OracleDynamicParameters();
                param.Add(":FUELBRN", inputParameter.fuelBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DIV_CODE", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":FRMCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":TOCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                param.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                param.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                var results = DbConnection.QueryMultiple("CP_TEV_IBL_OBL.FUEL_BRN_CHNG", param, commandType: CommandType.StoredProcedure);
                string errmsg = param.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    objRespStatus.Status_Message = errmsg;
                    // On error the caller gets the one-row Status_Message table instead of the
                    // detail columns.
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("Status_Message");
                    dc.DataType = System.Type.GetType("System.String");
                    dtDtl.Columns.Add(dc);
                    dr = dtDtl.NewRow();
                    dr[0] = objRespStatus.Status_Message;
                    dtDtl.Rows.Add(dr);
                }
                else
                {
                    // Reads the cursor through the internal reader field, as the other DataTable
                    // methods do.
                    var reader = (OracleDataReader)results.GetType()
                         .GetField("reader", BindingFlags.Instance | BindingFlags.NonPublic)
                         .GetValue(results);

                    // When the cursor is empty, Load is skipped and an empty table with no columns
                    // is returned.
                    if (reader.HasRows)
                    {
                        dtDtl.Load(reader);
                    }
                }
                return dtDtl;

            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
