/*
 * Saves a customer credit-policy request through the CP_CNSENTRY_PKG.cp_save_credit_req Oracle
 * procedure and returns any rows it sends back. The request fields are bound as inputs, a ref
 * cursor and a p_error message are bound as outputs, and the call runs over the inherited
 * DbConnection. A non-null p_error is copied into the result's Error. Otherwise the underlying
 * Oracle reader is checked for rows before reading, so an empty cursor leaves both Error and
 * CreditPolicyOSData unset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Common.Common;
using EVDARIA.Group.Common.DynamicCoding;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess;
using EVDARIA.Group.Core.DataAccess.BusinessObject;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.CreditPolicyOS;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EWayBillRepository : BaseRepository<EWayBillVM>, IEWayBillRepository
    {
        
        /// <summary>
        /// Returns a CreditPolicyOSList in one of three states: Error holding only a message,
        /// CreditPolicyOSData filled, or neither set when the cursor is empty.
        /// </summary>
        public CreditPolicyOSList SaveCreditPolicyReq(CreditPolicyReq requestVM)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                CreditPolicyOSList creditPolicyOSList = new CreditPolicyOSList();
                List<CreditPolicyOSData> Data = null;

                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":CUSTCODE", requestVM.CustCode, OracleMappingType.Int32, ParameterDirection.Input, null);
                parameters.Add(":CUST_BRN", requestVM.CustBranch, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":PANNO", requestVM.CustPanNo, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                // The pending and next-payment amounts are bound as Double, while the next payment
                // date goes through as an unconverted string.
                parameters.Add(":PEN_BKG_AMT", requestVM.Pen_Bkg_Amt, OracleMappingType.Double, ParameterDirection.Input, null);
                parameters.Add(":NEXT_PAYMENT_DT", requestVM.Next_Pay_Date, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":NEXT_PAYMENT_AMT", requestVM.Next_Pay_Amt, OracleMappingType.Double, ParameterDirection.Input, null);
                parameters.Add(":REMARKS", requestVM.Remarks, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":LOGINUSR", requestVM.LoginUser, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":LOGINBRN", requestVM.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":CMMAIL", requestVM.CM_Mail, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":BRNMAIL", requestVM.Brn_Mail, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":PTYPE", requestVM.PTYPE, OracleMappingType.Varchar2, ParameterDirection.Input, null);
                parameters.Add(":P_DATA", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":p_error", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

            
                var multipleResult = DbConnection.QueryMultiple("CP_CNSENTRY_PKG.cp_save_credit_req", parameters, commandType: CommandType.StoredProcedure);

                // Any non-null p_error is treated as failure, and the cursor is then left unread.
                var error = parameters.Get<string>("@p_error");

                if (error != null)
                {
                    // Only Status_Message is filled; unlike the MIS report methods, no Status_Code
                    // is set, so callers see it as null.
                    errorModelcs.Status_Message = error;
                    creditPolicyOSList.Error = errorModelcs;
                }
                else
                {
                    // Reaches the grid reader's non-public "reader" field by reflection to get the
                    // OracleDataReader and test HasRows without consuming it. If that field is
                    // absent, GetField returns null and GetValue throws NullReferenceException.
                    var reader = (Oracle.ManagedDataAccess.Client.OracleDataReader)multipleResult.GetType().GetField("reader", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(multipleResult);
                
                    // With no rows, Read is skipped, so CreditPolicyOSData keeps whatever value
                    // the new CreditPolicyOSList gave it.
                    if (reader.HasRows)
                    {
                        Data = multipleResult.Read<CreditPolicyOSData>().ToList();
                        creditPolicyOSList.CreditPolicyOSData = Data;
                    }

                }
                return creditPolicyOSList;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so database or reflection failures reach the caller with
                // their original stack trace.
                throw;
            }
        }

    }
}
