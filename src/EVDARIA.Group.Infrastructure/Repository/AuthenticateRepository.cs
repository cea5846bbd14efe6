/*
 * Calls Oracle stored procedures through Dapper to check a user's login, load branch session data,
 * accounting years, voucher details, pickup items for confirmation and branch lists. Every method
 * builds an OracleDynamicParameters set with its inputs, a ref-cursor output for rows and a
 * varchar output for a message. It runs the procedure on DbConnection and checks the message
 * output before reading any rows. Most methods return a list model holding either the rows or an
 * ErrorModelcs. GetSessionData throws instead, and PickupgetItemForCnf returns a DataTable whose
 * columns depend on which outputs the procedure filled.
 */
using System;
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.BranchCommonVM;
using EVDARIA.Group.Common;
using Dapper.Oracle;
using OracleDynamicParameters = Dapper.Oracle.OracleDynamicParameters;
using Oracle.ManagedDataAccess.Client;
using System.Data;
using System.Linq;
using System.Dynamic;
using Dapper;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.RegionCommonMasterVM;
using EVDARIA.Group.Common.RequestModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.AuthenticatedUserVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.AcYearVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.VoucherDetailsVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.MasterDataBindVM;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.SftTypeForRdMessageVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
  public  class AuthenticateRepository : BaseRepository<AuthenticatedUserVM>, IAuthenticateRepository
    {
        /// <summary>
        /// Sends user code, password, branch and type to cp_emp_check. The result carries exactly
        /// one of two things: an Error, when p_error is non-null or the cursor is empty, or the
        /// authenticatedUsers rows.
        /// </summary>
        public AuthenticatedUserVM.AuthenticatedUserList Authenticate(AuthenticateRequestModel inputParameter)
        {
            try
            {      
                AuthenticatedUserVM.AuthenticatedUserList lst = new AuthenticatedUserVM.AuthenticatedUserList();
                List<AuthenticatedUserVM.AuthenticatedUser> lst1 = null;
                ErrorModelcs error = new ErrorModelcs();
                var parameter = new OracleDynamicParameters();
                parameter.Add(":empcd", inputParameter.UserCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":pswd", inputParameter.Password, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":BRN", inputParameter.Branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TYP", inputParameter.Type, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor is where the procedure returns user rows; the grid reader
                // returned by QueryMultiple reads it after the call.
                parameter.Add(":p_EMP", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // Output varchar parameters need an explicit buffer size; 500 characters is the
                // room given for the message.
                parameter.Add(":p_error", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                string sp_EMP = "cp_emp_check";
                var reader = DbConnection.QueryMultiple(sp_EMP, parameter, commandType: CommandType.StoredProcedure);
                var error_message = parameter.Get<string>("@p_error");

                // Any non-null message counts as a failure here, including an empty string, and
                // the cursor is then never read.
                if (error_message != null)
                {                   
                    error.Status_Message = error_message;
                    lst.Error = error;
                }
                else
                {
                    // Read(true) buffers every row before ToList, so the count check below sees
                    // the full result.
                    lst1 = reader.Read<AuthenticatedUserVM.AuthenticatedUser>(true).ToList();
                    if (lst1.Count == 0)
                    {
                        // A successful call with zero rows is still reported through Error, so
                        // callers cannot tell it apart from a procedure message except by its
                        // text.
                        error.Status_Message = "No Data Found";
                        lst.Error = error;
                    }
                    else
                    {
                        lst.authenticatedUsers = lst1;
                    }
                }
                return lst;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; no exception is translated or logged in
                // this method.
                throw;
            }
        }
        /// <summary>
        /// Returns the first row of the cp_brn_data cursor as a UserSessionVM, or null when the
        /// cursor has no rows. A procedure message is raised as an ArgumentException rather than
        /// placed in an error model.
        /// </summary>
        public UserSessionVM GetSessionData(AuthenticateRequestModel inputParameter)
        {
            try
            {
                UserSessionVM UserSessionLst = null;

                var parameter = new OracleDynamicParameters();
                parameter.Add(":empcd", inputParameter.UserCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":BRN", inputParameter.Branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":p_EMP", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":p_error", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                string _sp_data = "cp_brn_data";
                // QueryFirstOrDefault maps only the first cursor row; any further rows are
                // ignored.
                UserSessionLst = DbConnection.QueryFirstOrDefault<UserSessionVM>(_sp_data, parameter, commandType: CommandType.StoredProcedure);
                var error = parameter.Get<string>("@p_error");
                // Unlike the list methods, an empty message string is not treated as an error
                // here.
                if (!(string.IsNullOrEmpty(error)))
                {
                    throw new ArgumentException(error);
                }
                return UserSessionLst;
            }
            catch (Exception)
            {
                // The ArgumentException thrown above also passes through this catch unchanged to
                // the caller.
                throw;
            }
        }
        /// <summary>
        /// Looks up accounting years through cp_get_acyear, with the same error-or-rows result
        /// shape as Authenticate.
        /// </summary>
        public AcYearVM.AcYearList AcYear(AuthenticateRequestModel inputParameter)
        {
            try
            { 
                // Null or empty years skip the sentinel check and are passed to the procedure as
                // they are.
                if (!string.IsNullOrEmpty(inputParameter.AcYear))
                {
                    // The comparison ignores case, so "error", "Undefined" and "UNDEFINED" all
                    // become an empty string; any other value, such as "2023", is sent unchanged.
                    // This changes the caller's request object, not a copy.
                    if (inputParameter.AcYear.ToUpper() == "Error".ToUpper() || inputParameter.AcYear.ToUpper() == "undefined".ToUpper())
                    {
                        inputParameter.AcYear = "";
                    }
                }

                AcYearVM.AcYearList lst = new AcYearVM.AcYearList();
                List<AcYear> lst1 = null;
                ErrorModelcs error = new ErrorModelcs();
                var parameter = new OracleDynamicParameters();
                parameter.Add(":ACCYEAR", inputParameter.AcYear, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":p_EMP", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":p_error", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                string sp_EMP = "cp_get_acyear";
                var reader = DbConnection.QueryMultiple(sp_EMP, parameter, commandType: CommandType.StoredProcedure);
                var error_message = parameter.Get<string>("@p_error");

                if (error_message != null)
                {
                    error.Status_Message = error_message;
                    lst.Error = error;
                }
                else
                {
                    // Reached only when the procedure set no message.
                    lst1 = reader.Read<AcYear>(true).ToList();
                    if (lst1.Count == 0)
                    {
                        error.Status_Message = "No Data Found";
                        lst.Error = error;
                    }
                    else
                    {
                        lst.acYears = lst1;
                    }
                }
                return lst;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads voucher rows from VOU_FT for one accounting year, passed as an Int32, and one
        /// voucher type. Errors and empty results are reported through Error.
        /// </summary>
        public VoucherDetailsVM.AuthenticatedVoucherDetailsList VoucherDeatils(VoucherDetailsRequestVM inputParameter)
        {
            try
            {
                VoucherDetailsVM.AuthenticatedVoucherDetailsList lst = new  VoucherDetailsVM.AuthenticatedVoucherDetailsList();
                List<AuthenticatedVoucherDetails> lst1 = null;
                ErrorModelcs error = new ErrorModelcs();
                var parameter = new OracleDynamicParameters();
                parameter.Add(":ACYR", inputParameter.AccountingYear, OracleMappingType.Int32, ParameterDirection.Input);
                parameter.Add(":VTYP", inputParameter.VoucherType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":DT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":MSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                string sp_data = "VOU_FT";
                var reader = DbConnection.QueryMultiple(sp_data, parameter, commandType: CommandType.StoredProcedure);
                // This procedure names its message output MSG, not p_error.
                var error_message = parameter.Get<string>("@MSG");

                if (error_message != null)
                {
                    error.Status_Message = error_message;
                    lst.Error = error;
                }
                else
                {
                    lst1 = reader.Read<AuthenticatedVoucherDetails>(true).ToList();
                    if (lst1.Count == 0)
                    {
                        error.Status_Message = "No Data Found";
                        lst.Error = error;
                    }
                    else
                    {
                        lst.authenticatedVoucherDetails = lst1;
                    }
                }
                
               return lst;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Calls CP_PKUPGETITEMCNF.GET_INFO and returns one of three DataTable shapes. A procedure
        /// error gives a single Status_Message column with one row. A TCV number with Type 7 gives
        /// a single TcvNo column with one row. Otherwise the table holds the cursor rows as
        /// returned.
        /// </summary>
        public DataTable PickupgetItemForCnf(pickupgetItemForCnfRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                DataTable dt = new DataTable();
                var parameter = new OracleDynamicParameters();
                parameter.Add(":ACYRCD", inputParameter.AcYear, OracleMappingType.Int32, ParameterDirection.Input);
                parameter.Add(":TYP", inputParameter.Type, OracleMappingType.Int32, ParameterDirection.Input);
                parameter.Add(":FLG", inputParameter.Flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":CUSTCD", inputParameter.CustomerCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":SUPPCD", inputParameter.SupplierCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":ROUTCD", inputParameter.RouteCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":ACCODE", inputParameter.AccountCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // TCV_NO is a second scalar output, used below only when the request Type is 7.
                parameter.Add(":TCV_NO", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);
                parameter.Add(":DTL_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                string sp_data = "CP_PKUPGETITEMCNF.GET_INFO";
                var reader = DbConnection.QueryMultiple(sp_data, parameter, commandType: CommandType.StoredProcedure);
                string error_message = parameter.Get<string>("@ERRMSG");
                string TcvNo = parameter.Get<string>("@TCV_NO");
                // The error is checked first, so if the procedure sets both ERRMSG and TCV_NO the
                // caller only sees the error row.
                if (error_message != null)
                {
                    error.Status_Message = error_message;
                    DataRow dr = null;
                   
                    DataColumn dc = new DataColumn("Status_Message");
                    // The column is typed as string so the message text can be stored in it.
                    dc.DataType = Type.GetType("System.String");
                    dt.Columns.Add(dc);

                    dr = dt.NewRow();
                    dr[0] = error.Status_Message;

                    dt.Rows.Add(dr);
                }
                else if (TcvNo != null && inputParameter.Type.ToString()== "7")
                {
                    // The error model is reused only as a holder for the TCV number; the value
                    // written to the row is TcvNo itself.
                    error.Status_Message = TcvNo;
                    DataRow dr = null;
                    DataColumn dc = new DataColumn("TcvNo");
                    dc.DataType = Type.GetType("System.String");
                    dt.Columns.Add(dc);

                    dr = dt.NewRow();
                    dr[0] = error.Status_Message;

                    dt.Rows.Add(dr);
                }
                else
                {
                    // Gets the OracleDataReader underneath Dapper's grid reader so DataTable.Load
                    // can copy columns and rows as the cursor defines them, without a mapping
                    // class. This requires a non-public instance field named reader holding an
                    // OracleDataReader. If GetField finds no such field, GetValue is called on
                    // null and throws; if the field holds another type, the cast throws.
                    var value = (OracleDataReader)reader.GetType().GetField("reader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(reader);
                    // With an empty cursor, Load is skipped and the caller gets a table with no
                    // columns and no rows.
                    if (value.HasRows)
                    {
                        dt.Load(value);
                    }
                }
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches branch rows from CP_BRN_COMMON filtered by division, type, region and other
        /// codes. Unlike the other list methods, an empty cursor is not turned into an error.
        /// </summary>
        public BranchCommonVM.BranchCommonList BranchCommonList(BranchCommonRequestVM inputParameter)
        {
            try
            {                

                ErrorModelcs error = new ErrorModelcs();
                BranchCommonVM.BranchCommonList lst = new BranchCommonVM.BranchCommonList();
                List<BranchCommon> lst1 = null;
                var parameter = new OracleDynamicParameters();
                parameter.Add(":DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":V_TYPE", inputParameter.Type, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":V_REGN", inputParameter.RegionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":V_CNTR", inputParameter.CntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":V_BRN", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":MSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                string sp_data = "CP_BRN_COMMON";
                var reader = DbConnection.QueryMultiple(sp_data, parameter, commandType: CommandType.StoredProcedure);
                var error_message_1 = parameter.Get<string>("@MSG");

                if (error_message_1 != null)
                {
                    error.Status_Message = error_message_1;
                    lst.Error = error;
                }
                else
                {
                    // An empty cursor gives an empty branchCommons list with Error left unset.
                    lst1 = reader.Read<BranchCommon>(true).ToList();
                    lst.branchCommons = lst1; 
                }
                 return lst;                
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
