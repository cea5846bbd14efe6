/*
 * Runs stored procedures in the Oracle package cp_billsubmision through Dapper and Dapper.Oracle.
 * Five lookup methods fetch branches, customers, customer contacts, bills and annexures, and one
 * method saves a bill submission. Each lookup follows the same steps: bind Varchar2 inputs, one or
 * two RefCursor outputs and a 500-character ERRMSG output; run QueryMultiple; then check ERRMSG. A
 * non-null message goes into the response's Error and no cursor is read; otherwise each cursor is
 * mapped into a list on the response. The save method flattens the bill rows into three parallel
 * arrays, passes them as PL/SQL associative arrays and calls Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillSubmisionResponseVM;
using EVDARIA.Group.Common.RequestModel.BillSubmisionRequestModel;
using Dapper;
using Dapper.Oracle;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Every method uses the DbConnection it inherits from BaseRepository and never opens, closes
    /// or disposes it here. Each call builds its own parameter object, so methods share no other
    /// state and can be called in any order.
    /// </summary>
    public class BillSubmisionRepository : BaseRepository<BillSubmisionResponseVM>, IBillSubmisionRepository
    { 
        /// <summary>
        /// Returns two lists from one procedure call: branch rows from DTL_CUR and bill detail rows
        /// from BILDTL_CUR. On a procedure error, only Error is set and both lists stay unassigned.
        /// </summary>
        public BillSubmisionResponseVM_List getBillSubmisionRequestModel_GetBranch(BillSubmisionRequestModel_GetBranch inputParameter)
        {
            try
            {
                ErrorModelcs errordata = new ErrorModelcs();
                BillSubmisionResponseVM_List response = new BillSubmisionResponseVM_List();
                List<BillSubmision_GetBranchdata> getBranchdata = null;
                List<BillSubmision_GetBilldtldata1> getBilldtldata1 = null;
                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();

                #region Parameters
                // Names passed to Add must match the procedure's parameter names, because the
                // command is bound by name. Every input is sent as Varchar2, so callers must pass
                // any codes or dates already formatted as strings.
                dynamicParameters.Add(":STBILL", inputParameter.STBILL, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":DIVCD", inputParameter.DIVCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":LGNBRN", inputParameter.LGNBRN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":BILLSTN", inputParameter.BILLSTN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The two cursors are declared in the same order the Read calls below consume
                // them. Reordering only one side would map branch rows into the bill type, or the
                // reverse.
                dynamicParameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                dynamicParameters.Add(":BILDTL_CUR", dbType: OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                // Size 500 sets the buffer for the message the procedure writes back; an output
                // parameter with no size has no room for the text.
                dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: System.Data.ParameterDirection.Output);

                #endregion Parameters

                var resultList = DbConnection.QueryMultiple("cp_billsubmision.GET_BRNCD", param: dynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                var errmsg = dynamicParameters.Get<string>("@ERRMSG");
                // The procedure reports a failure through ERRMSG rather than by raising an
                // exception. Any non-null value, even an empty string, is treated as an error, so
                // the cursors are skipped and the caller must check response.Error before using
                // the lists.
                if (errmsg != null)
                {
                    errordata.Status_Message = errmsg;
                    response.Error = errordata;
                }
                else
                {
                    // Each Read consumes the next result in sequence and ToList materialises it. A
                    // GridReader result cannot be read twice, so the branch read must come before
                    // the bill read.
                    getBranchdata = resultList.Read<BillSubmision_GetBranchdata>().ToList();
                    getBilldtldata1 = resultList.Read<BillSubmision_GetBilldtldata1>().ToList();


                    response.BillSubmision_GetBranchdatalist = getBranchdata;
                    response.BillSubmision_GetBilldtldata1list = getBilldtldata1;

                }

                return response;
            }
            catch (Exception e)
            {
                // A bare throw rethrows the original exception with its stack trace. Connection,
                // procedure and mapping failures reach the caller unchanged; only errors returned
                // through ERRMSG are turned into a response value.
                throw;
            }
        }



        /// <summary>
        /// Looks up the customers for a billing station. It binds only BILLSTN and reads the single
        /// CUST_CUR cursor.
        /// </summary>
        public BillSubmisionResponseVM_GetCustDtldatalist getBillSubmisionRequestModel_GetCustcode(BillSubmisionRequestModel_GetCustcode inputParameter)
        {
            try
            {
                ErrorModelcs errordata = new ErrorModelcs();
                BillSubmisionResponseVM_GetCustDtldatalist response = new BillSubmisionResponseVM_GetCustDtldatalist();
                List<BillSubmision_GetCustDtldata> GetCustDtldata = null;
                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();

                #region Parameters
                dynamicParameters.Add(":BILLSTN", inputParameter.BILLSTN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                dynamicParameters.Add(":CUST_CUR", dbType: OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: System.Data.ParameterDirection.Output);

                #endregion Parameters

                var resultList = DbConnection.QueryMultiple("cp_billsubmision.GET_CUSTCD", param: dynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                var errmsg = dynamicParameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    errordata.Status_Message = errmsg;
                    response.Error = errordata;
                }
                else
                {
                    // This line runs only when ERRMSG came back null. With no matching customers
                    // it yields an empty list rather than null.
                    GetCustDtldata = resultList.Read<BillSubmision_GetCustDtldata>().ToList();                 
                    response.BillSubmision_GetCustDtldatalist = GetCustDtldata;

                }

                return response;
            }
            catch (Exception e)
            {
                throw;
            }
        }



        /// <summary>
        /// Returns the contact rows for one customer at one billing station from CONTACT_CUR. The
        /// result list lives on a property whose name starts in lower case, unlike the other
        /// response types.
        /// </summary>
        public BillSubmision_GetCustCodeContactDtl getBillSubmisionRequestModel_GetCustcodeContactDtl(BillSubmisionRequestModel_GetCustcodeContactDtl inputParameter)
        {
            try
            {
                ErrorModelcs errordata = new ErrorModelcs();
                BillSubmision_GetCustCodeContactDtl response = new BillSubmision_GetCustCodeContactDtl();
                List<BillSubmision_GetCustcodeContactDtlList> GetCustDtldataList = null;
                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();

                #region Parameters
                dynamicParameters.Add(":BILLSTN", inputParameter.BILLSTN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":CUSTCD", inputParameter.CUSTCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                dynamicParameters.Add(":CONTACT_CUR", dbType: OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: System.Data.ParameterDirection.Output);
                #endregion Parameters

                var resultList = DbConnection.QueryMultiple("cp_billsubmision.GET_CUST_CONTACT_DTL", param: dynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                // The same error convention applies as in the other lookups: a message means Error
                // is filled and billSubmision_GetCustcodeContactDtlLists stays unassigned.
                var errmsg = dynamicParameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    errordata.Status_Message = errmsg;
                    response.Error = errordata;
                }
                else
                {
                    GetCustDtldataList = resultList.Read<BillSubmision_GetCustcodeContactDtlList>().ToList();
                    response.billSubmision_GetCustcodeContactDtlLists = GetCustDtldataList;
                }

                return response;
            }
            catch (Exception e)
            {
                throw;
            }
        }




        /// <summary>
        /// Fetches bill detail rows filtered by bill type, station, division, customer and annexure
        /// number, reading the single BILDTL_CUR cursor. The procedure receives all five filters as
        /// strings; how it treats a null filter is decided inside the procedure.
        /// </summary>
        public BillSubmisionResponseVM_GetBillDtldatalist getBillSubmisionRequestModel_GetBilldtl(BillSubmisionRequestModel_GetBilldtl inputParameter)
        {
            try
            {
                ErrorModelcs errordata = new ErrorModelcs();
                BillSubmisionResponseVM_GetBillDtldatalist response = new BillSubmisionResponseVM_GetBillDtldatalist();
                List<BillSubmision_GetBillDtldata> GetBillDtldata = null;
                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();

                #region Parameters
                dynamicParameters.Add(":RBLTYP", inputParameter.RBLTYP, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":BILLSTN", inputParameter.BILLSTN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":DIVCD", inputParameter.DIVCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":CUSTCD", inputParameter.CUSTCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":ANNXRNO", inputParameter.ANNXRNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                dynamicParameters.Add(":BILDTL_CUR", dbType: OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: System.Data.ParameterDirection.Output);

                #endregion Parameters

                var resultList = DbConnection.QueryMultiple("cp_billsubmision.GET_BILDTL", param: dynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                var errmsg = dynamicParameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    errordata.Status_Message = errmsg;
                    response.Error = errordata;
                }
                else
                {
                    GetBillDtldata = resultList.Read<BillSubmision_GetBillDtldata>().ToList();
                    response.BillSubmision_GetBillDtldatalist = GetBillDtldata;
                }

                return response;
            }
            catch (Exception e)
            {
                throw;
            }
        }



        /// <summary>
        /// Lists the annexure rows for a customer at a billing station, read from ANXR_CUR. Its
        /// inputs match those of the contact lookup.
        /// </summary>
        public BillSubmisionResponseVM_ANXRDTLdatalist getBillSubmisionRequestModel_GET_ANXRDTL(BillSubmisionRequestModel_GET_ANXRDTL inputParameter)
        {
            try
            {
                ErrorModelcs errordata = new ErrorModelcs();
                BillSubmisionResponseVM_ANXRDTLdatalist response = new BillSubmisionResponseVM_ANXRDTLdatalist();
                List<BillSubmision_GET_ANXRDTLdata> GetAnxerDtldata = null;
                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();

                #region Parameters
                dynamicParameters.Add(":BILLSTN", inputParameter.BILLSTN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":CUSTCD", inputParameter.CUSTCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                dynamicParameters.Add(":ANXR_CUR", dbType: OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: System.Data.ParameterDirection.Output);

                #endregion Parameters

                var resultList = DbConnection.QueryMultiple("cp_billsubmision.GET_ANXRDTL", param: dynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                var errmsg = dynamicParameters.Get<string>("@ERRMSG");
                if (errmsg != null)
                {
                    errordata.Status_Message = errmsg;
                    response.Error = errordata;
                }
                else
                {
                    GetAnxerDtldata = resultList.Read<BillSubmision_GET_ANXRDTLdata>().ToList();
                    response.BillSubmision_GET_ANXRDTLdatalist = GetAnxerDtldata;
                }

                return response;
            }
            catch (Exception e)
            {
                throw;
            }
        }



        /// <summary>
        /// Saves one submission: header fields as scalar inputs and the chosen bills as three
        /// parallel arrays. It returns only an ErrorModelcs, with Status_Message set when the
        /// procedure reports an error and left unset on success.
        /// </summary>
        public ErrorModelcs getBillSubmisionRequestModel_Save(BillSubmisionRequestModel_Save inputParameter)
        {
            string[] arr_T_BILLNO = null; string[] arr_T_BILLDT = null; string[] arr_T_BRNCD = null;
            // Example: reqbilldatalist holds {B1, D1, X} and {B2, D2, Y} as T_BILLNO, T_BILLDT and
            // T_BRNCD. This gives arr_T_BILLNO = [B1, B2], arr_T_BILLDT = [D1, D2] and arr_T_BRNCD
            // = [X, Y], so index i in every array describes row i. If the list is null or empty,
            // all three arrays stay null and are bound that way.
            if (inputParameter.reqbilldatalist != null && inputParameter.reqbilldatalist.Count > 0)
            {
                arr_T_BILLNO = inputParameter.reqbilldatalist.Select(s => s.T_BILLNO).ToArray();
                arr_T_BILLDT = inputParameter.reqbilldatalist.Select(s => s.T_BILLDT).ToArray();
                arr_T_BRNCD = inputParameter.reqbilldatalist.Select(s => s.T_BRNCD).ToArray();
            }
            try
            {
                ErrorModelcs response= new ErrorModelcs();

                OracleDynamicParameters dynamicParameters = new OracleDynamicParameters();

                #region Parameters
                dynamicParameters.Add(":SUBTYP", inputParameter.SUBTYP, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":STBILL", inputParameter.STBILL, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":BILSUBDT", inputParameter.BILSUBDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":SUBMITTO", inputParameter.SUBMITTO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":EMAILID", inputParameter.EMAILID, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":CONTACTNO", inputParameter.CONTACTNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // The procedure parameter is PUSER, but its value comes from the request's USER
                // property.
                dynamicParameters.Add(":PUSER", inputParameter.USER, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":ANXRNO", inputParameter.ANXRNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":BILLSTN", inputParameter.BILLSTN, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                dynamicParameters.Add(":CUSTCD", inputParameter.CUSTCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);

                // PLSQLAssociativeArray sends each string array as an index-by table. The three
                // arrays are built from the same list in one pass order, so they always have equal
                // length and stay aligned by position.
                dynamicParameters.Add(":T_BILLNO", arr_T_BILLNO, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                dynamicParameters.Add(":T_BILLDT", arr_T_BILLDT, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                dynamicParameters.Add(":T_BRNCD",   arr_T_BRNCD, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                dynamicParameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: System.Data.ParameterDirection.Output);

                #endregion Parameters

                // Execute is used because the save procedure returns no cursor; ERRMSG is its only
                // output.
                DbConnection.Execute("cp_billsubmision.SAVEBTN", param: dynamicParameters, commandType: System.Data.CommandType.StoredProcedure);
                var errmsg = dynamicParameters.Get<string>("@ERRMSG");
                // A null ERRMSG counts as success and the empty response object is returned as is.
                // Any returned text, including an empty string, is copied into Status_Message for
                // the caller to inspect.
                if (errmsg != null)
                {
                    response.Status_Message = errmsg;
                }

                return response;
            }
            catch (Exception e)
            {
                throw;
            }
        }

    }
}
