/*
 * Reads and checks document and image records by calling stored procedures in the CP_DOC_IMG
 * Oracle package through Dapper and Dapper.Oracle. Each method follows the same path: it copies
 * request fields into a fresh OracleDynamicParameters, runs one procedure through
 * DbConnection.QueryMultiple, and then reads a string output parameter that the procedure uses to
 * report a problem. When that output is non-null, its text goes into an ErrorModelcs and no rows
 * are mapped. Otherwise, the rows from the ref cursor output are mapped into the typed list on the
 * response object. The two methods that bind no cursor return only the ErrorModelcs, and the
 * verify method sends a whole batch of items in one call as parallel PL/SQL associative arrays.
 */
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.DocumentImageResponeVM;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Each public method wraps exactly one CP_DOC_IMG procedure and keeps nothing in fields, so
    /// calls do not depend on one another and can run in any order.
    /// </summary>
    public class DocumentImageRepository : BaseRepository<DocumentImageResponeVM>, IDocumentImageRepository
    {
        /// <summary>
        /// This function use for Document And Image Image Data 
        /// </summary>
        /// <param name="inputParameter"></param>
        /// <returns></returns>
        public DocumentImageResponeImgDataList getDocumentImageResponeImgData(DocumentImageRequestImgDataReq inputParameter)
        {
            // The catch only rethrows with a bare throw, which keeps the original stack trace, so
            // database and mapping exceptions reach the caller as they are rather than being
            // turned into an Error on the response.
            try
            {
                // The response object is created up front so the caller gets a non-null result
                // whenever no exception occurs; this method then sets exactly one of its Error or
                // documentImages members.
                DocumentImageResponeImgDataList documentImageResponeImgDataList = new DocumentImageResponeImgDataList();
                List<DocumentImageResponeImgData> documentImages = null;
                ErrorModelcs errorcs = new ErrorModelcs();

                var parameters = new OracleDynamicParameters();
                // The inputs are bound under the procedure's parameter names, all as Varchar2, so
                // the request fields are sent as text.
                parameters.Add(":V_PAN", inputParameter.panNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_SRVC", inputParameter.serviceCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // P_DATA is the ref cursor that the procedure opens; Dapper.Oracle surfaces it as
                // the result set that result.Read consumes below, so it has to stay declared as a
                // RefCursor output.
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // MSG carries the procedure's status text, and size 500 reserves the buffer for
                // that returned string.
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                // QueryMultiple runs the procedure and hands back a grid reader; the output values
                // can be read from parameters once this call has returned.
                var result = DbConnection.QueryMultiple("CP_DOC_IMG.IMG_DATA", parameters, commandType: CommandType.StoredProcedure);
                // Any non-null MSG is treated as a failure whatever its text, and in that case the
                // cursor rows are never read.
                string response = parameters.Get<string>("@MSG");
                if (response != null)
                {
                    errorcs.Status_Message = response;
                    documentImageResponeImgDataList.Error = errorcs;
                }
                else
                {
                    // Read maps columns onto DocumentImageResponeImgData properties by name, and
                    // ToList buffers the rows, so an empty cursor yields an empty list, not null.
                    documentImages = result.Read<DocumentImageResponeImgData>().ToList();
                    documentImageResponeImgDataList.documentImages = documentImages;
                }
                return documentImageResponeImgDataList;
            }
            catch (Exception ex)
            {
                // Rethrown unchanged, as in the method above.
                throw;
            }
        }
        /// <summary>
        /// Fetches rows from CP_DOC_IMG.PAN_SERVICE for the request's panNumber and divisionCode,
        /// using the same MSG rule: a non-null MSG fills Error and leaves panServices unset,
        /// otherwise the cursor rows fill panServices.
        /// </summary>
        public DocumentImageResponePanServiceList getDocumentImagePanServiceData(DocumentImageRequestPanSerReq inputParameter)
        {
            try
            {
                DocumentImageResponePanServiceList documentImageResponePanServiceList = new DocumentImageResponePanServiceList();
                List<DocumentImageResponePanService> panServices = null;
                ErrorModelcs errorcs = new ErrorModelcs();

                var parameters = new OracleDynamicParameters();
                // The same inputs as the image-data lookup, but without the service code.
                parameters.Add(":V_PAN", inputParameter.panNumber, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_DOC_IMG.PAN_SERVICE", parameters, commandType: CommandType.StoredProcedure);
                // A null MSG is the only path that maps rows.
                string response = parameters.Get<string>("@MSG");
                if (response != null)
                {
                    errorcs.Status_Message = response;
                    documentImageResponePanServiceList.Error = errorcs;
                }
                else
                {
                    // Each cursor row becomes one DocumentImageResponePanService, matched by
                    // column name.
                    panServices = result.Read<DocumentImageResponePanService>().ToList();
                    documentImageResponePanServiceList.panServices = panServices;
                }
                return documentImageResponePanServiceList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches rows from CP_DOC_IMG.DIV_DATA and returns them in divCodes, or only the MSG text
        /// in Error when the procedure sets it.
        /// </summary>
        public DocumentImageResponeDivCodeList getDocumentImageDivCodeData(DocumentImageRequestDivCodeReq inputParameter)
        {
            try
            {
                DocumentImageResponeDivCodeList documentImageResponeDivCodeList = new DocumentImageResponeDivCodeList();
                List<DocumentImageResponeDivCode> divCodes = null;
                ErrorModelcs errorcs = new ErrorModelcs();

                var parameters = new OracleDynamicParameters();
                // Only two output parameters are bound here, and the cursor output is named D_DATA
                // rather than P_DATA as in the other lookups.
                parameters.Add(":D_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_DOC_IMG.DIV_DATA", parameters, commandType: CommandType.StoredProcedure);
                // Same status check as the other lookups: a non-null MSG stops the mapping.
                string response = parameters.Get<string>("@MSG");
                if (response != null)
                {
                    errorcs.Status_Message = response;
                    documentImageResponeDivCodeList.Error = errorcs;
                }
                else
                {
                    // An empty cursor gives an empty divCodes list.
                    divCodes = result.Read<DocumentImageResponeDivCode>().ToList();
                    documentImageResponeDivCodeList.divCodes = divCodes;
                }
                return documentImageResponeDivCodeList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches rows from CP_DOC_IMG.CBS_NO_DATA for the request's acCode and branchCode and
        /// returns them in cBSnos, or only the MSG text in Error.
        /// </summary>
        public DocumentImageResponeCBSnoList getDocumentImageCBSNoData(DocumentImageRequestCBSnoReq inputParameter)
        {
            try
            {
                DocumentImageResponeCBSnoList documentImageResponeCBSnoList = new DocumentImageResponeCBSnoList();
                List<DocumentImageResponeCBSno> cBSnos = null;
                ErrorModelcs errorcs = new ErrorModelcs();

                var parameters = new OracleDynamicParameters();
                parameters.Add(":V_ACCODE", inputParameter.acCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_BRANCH", inputParameter.branchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The cursor output for this procedure is named C_DATA.
                parameters.Add(":C_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_DOC_IMG.CBS_NO_DATA", parameters, commandType: CommandType.StoredProcedure);
                string response = parameters.Get<string>("@MSG");
                if (response != null)
                {
                    errorcs.Status_Message = response;
                    documentImageResponeCBSnoList.Error = errorcs;
                }
                else
                {
                    // Rows map onto DocumentImageResponeCBSno by column name.
                    cBSnos = result.Read<DocumentImageResponeCBSno>().ToList();
                    documentImageResponeCBSnoList.cBSnos = cBSnos;
                }
                return documentImageResponeCBSnoList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches rows from CP_DOC_IMG.CBS_DTL_DATA for an acyear, acCode, cbsNo and entryNo
        /// combination and returns them in cBSDtls, or only the MSG text in Error.
        /// </summary>
        public DocumentImageResponeCBSDtlList getDocumentImageCBSDtlData(DocumentImageRequestCBSDtlReq inputParameter)
        {
            try
            {
                DocumentImageResponeCBSDtlList documentImageResponeCBSDtlList = new DocumentImageResponeCBSDtlList();
                List<DocumentImageResponeCBSDtl> cBSDtls = null;
                ErrorModelcs errorcs = new ErrorModelcs();

                var parameters = new OracleDynamicParameters();
                // Four Varchar2 inputs go to the procedure in this order, each under its own name;
                // like CBS_NO_DATA, it returns its rows through C_DATA.
                parameters.Add(":V_ACYEAR", inputParameter.acyear, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACCODE", inputParameter.acCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CBSNO", inputParameter.cbsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ENTRYNO", inputParameter.entryNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":C_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_DOC_IMG.CBS_DTL_DATA", parameters, commandType: CommandType.StoredProcedure);
                string response = parameters.Get<string>("@MSG");
                if (response != null)
                {
                    errorcs.Status_Message = response;
                    documentImageResponeCBSDtlList.Error = errorcs;
                }
                else
                {
                    // Rows map onto DocumentImageResponeCBSDtl; only this list is set when MSG is
                    // null.
                    cBSDtls = result.Read<DocumentImageResponeCBSDtl>().ToList();
                    documentImageResponeCBSDtlList.cBSDtls = cBSDtls;
                }
                return documentImageResponeCBSDtlList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs CP_DOC_IMG.get_docV and maps the cursor rows into a different row class depending
        /// on the request's TYP, so a single response object can carry one of eight list kinds.
        /// </summary>
        public DocumentImageResponeDocList DocumentImageDoc(DocumentImageRequestDoc inputParameter)
        {
            try
            {
                // Only one of the eight lists declared below is assigned in a given call, chosen
                // by TYP; the rest are not touched by this method.
                DocumentImageResponeDocList documentImageResponeDocList = new DocumentImageResponeDocList();
                List<DocumentImageResponeDoc> documentImageResponeDocs = null;
                List<DocumentImageResponeDocCvDv> documentImageResponeDocCvDvs = null;
                List<DocumentImageResponeDocJobc> documentImageResponeDocJobs = null;
                List<DocumentImageResponeDocTcs> documentImageResponeDocTcs = null;
                List<DocumentImageResponeDocBcs> documentImageResponeDocBcs = null;
                List<DocumentImageResponeDocLhc> documentImageResponeDocLhcs = null;
                List<DocumentImageResponeDocMr> documentImageResponeDocMrs = null;
                List<DocumentImageResponeDocCbs> documentImageResponeDocCbss = null;
                ErrorModelcs errorcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                // ACYEAR through v_user are the same nine inputs that DocumentImageDocP sends, so
                // one request object can drive both calls.
                parameters.Add(":ACYEAR", inputParameter.ACYEAR, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TYP", inputParameter.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCBRN", inputParameter.DOCBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCNO", inputParameter.DOCNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCDT", inputParameter.DOCDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CBSNO", inputParameter.CbsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ENTRYNO", inputParameter.EntryNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":v_user", inputParameter.v_user, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The columns of p_DATA differ with TYP, which is why the mapping below branches
                // instead of using a single row class.
                parameters.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_DOC_IMG.get_docV", parameters, commandType: CommandType.StoredProcedure);
                // This procedure reports problems through p_error rather than MSG, and any
                // non-null value counts as failure.
                string response = parameters.Get<string>("@p_error");
                if (response != null)
                {
                    errorcs.Status_Message = response;
                    documentImageResponeDocList.Error = errorcs;
                }
                else
                {
                    // TYP selects the row class with ordinal, case-sensitive comparisons, so, for
                    // example, "bcs" or a null TYP matches no branch and falls through to the
                    // generic DocumentImageResponeDoc mapping at the end.
                    if (inputParameter.TYP == "BCS")
                    {
                        documentImageResponeDocBcs = result.Read<DocumentImageResponeDocBcs>().ToList();
                        documentImageResponeDocList.documentImageResponeDocBcs = documentImageResponeDocBcs;
                    }
                    else if (inputParameter.TYP == "MR")
                    {
                        // TYP "MR" maps into DocumentImageResponeDocMr and fills
                        // documentImageResponeDocMrs.
                        documentImageResponeDocMrs = result.Read<DocumentImageResponeDocMr>().ToList();
                        documentImageResponeDocList.documentImageResponeDocMrs = documentImageResponeDocMrs;
                    }
                    else if (inputParameter.TYP == "LHC")
                    {
                        documentImageResponeDocLhcs = result.Read<DocumentImageResponeDocLhc>().ToList();
                        documentImageResponeDocList.documentImageResponeDocLhcs = documentImageResponeDocLhcs;
                    }
                    else if (inputParameter.TYP == "TCS")
                    {
                        // TYP "TCS" maps into DocumentImageResponeDocTcs.
                        documentImageResponeDocTcs = result.Read<DocumentImageResponeDocTcs>().ToList();
                        documentImageResponeDocList.documentImageResponeDocTcs = documentImageResponeDocTcs;
                    }
                    else if (inputParameter.TYP == "JOBC")
                    {
                        // TYP "JOBC" fills documentImageResponeDocJobcs with
                        // DocumentImageResponeDocJobc rows.
                        documentImageResponeDocJobs = result.Read<DocumentImageResponeDocJobc>().ToList();
                        documentImageResponeDocList.documentImageResponeDocJobcs = documentImageResponeDocJobs;
                    }
                    else if (inputParameter.TYP == "CV" || inputParameter.TYP == "DV")
                    {
                        // CV and DV share one branch, so either value maps into
                        // DocumentImageResponeDocCvDv; for example, TYP "DV" fills
                        // documentImageResponeDocCvDvs.
                        documentImageResponeDocCvDvs = result.Read<DocumentImageResponeDocCvDv>().ToList();
                        documentImageResponeDocList.documentImageResponeDocCvDvs = documentImageResponeDocCvDvs;
                    }
                    else if (inputParameter.TYP == "CBS")
                    {
                        documentImageResponeDocCbss = result.Read<DocumentImageResponeDocCbs>().ToList();
                        documentImageResponeDocList.documentImageResponeDocCbs = documentImageResponeDocCbss;
                    }
                    else
                    {
                        // The fallback for every TYP not listed above, including null and values
                        // in another letter case.
                        documentImageResponeDocs = result.Read<DocumentImageResponeDoc>().ToList();
                        documentImageResponeDocList.documentImageResponeDocs = documentImageResponeDocs;
                    }
                }
                // A caller has to look at the list that matches the TYP it sent, because the other
                // lists are not set here.
                return documentImageResponeDocList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs CP_DOC_IMG.DOC_TYPE with the same request type as DocumentImageDoc but binds only
        /// the five document key fields, ACYEAR through DOCDT, and maps the cursor rows into
        /// documentImageResponeDocTypes.
        /// </summary>
        public DocumentImageResponeDocTypeList DocumentImageDocType(DocumentImageRequestDoc inputParameter)
        {
            try
            {
                DocumentImageResponeDocTypeList documentImageResponeDocTypeList = new DocumentImageResponeDocTypeList();

                List<DocumentImageResponeDocType> documentImageResponeDocTypes = null;
                ErrorModelcs errorcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":ACYEAR", inputParameter.ACYEAR, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TYP", inputParameter.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCBRN", inputParameter.DOCBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCNO", inputParameter.DOCNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCDT", inputParameter.DOCDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                // It uses the same p_DATA cursor and p_error message pair as get_docV.
                parameters.Add(":p_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_DOC_IMG.DOC_TYPE", parameters, commandType: CommandType.StoredProcedure);
                string response = parameters.Get<string>("@p_error");
                if (response != null)
                {
                    errorcs.Status_Message = response;
                    documentImageResponeDocTypeList.Error = errorcs;
                }
                else
                {
                    // Rows map onto DocumentImageResponeDocType, and an empty cursor gives an
                    // empty list.
                    documentImageResponeDocTypes = result.Read<DocumentImageResponeDocType>().ToList();
                    documentImageResponeDocTypeList.documentImageResponeDocTypes = documentImageResponeDocTypes;
                }
                return documentImageResponeDocTypeList;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Runs CP_DOC_IMG.get_docP with the same nine inputs as DocumentImageDoc but binds no
        /// cursor, so the only thing returned is the p_error status.
        /// </summary>
        public ErrorModelcs DocumentImageDocP(DocumentImageRequestDoc inputParameter)
        {
            try
            {
                DocumentImageResponeDocList documentImageResponeDocList = new DocumentImageResponeDocList();
                ErrorModelcs errorcs = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":ACYEAR", inputParameter.ACYEAR, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TYP", inputParameter.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCBRN", inputParameter.DOCBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCNO", inputParameter.DOCNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCDT", inputParameter.DOCDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ACNTR", inputParameter.AcntrCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_CBSNO", inputParameter.CbsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":V_ENTRYNO", inputParameter.EntryNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":v_user", inputParameter.v_user, OracleMappingType.Varchar2, ParameterDirection.Input);
                // p_error is the only output, and no rows are read from the result.
                parameters.Add(":p_error", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                // QueryMultiple is still the call that executes the procedure even though no
                // result set is consumed.
                var result = DbConnection.QueryMultiple("CP_DOC_IMG.get_docP", parameters, commandType: CommandType.StoredProcedure);
                string response = parameters.Get<string>("@p_error");
                if (response != null)
                {
                    errorcs.Status_Message = response;
                    documentImageResponeDocList.Error = errorcs;
                }
                else
                {
                }
                // Status_Message is filled only when p_error is non-null; otherwise the caller
                // receives a newly constructed ErrorModelcs.
                return errorcs;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Sends a whole list of verify or unverify items to CP_DOC_IMG.DOC_VER_UNVER in one call
        /// and returns the P_ERROR status in an ErrorModelcs.
        /// </summary>
        public ErrorModelcs DocumentImageVerify(DocumentImageRequestImgVerifyunverity inputParameter)
        {
            try
            {
                ErrorModelcs errorcs = new ErrorModelcs();
                string[] arrV_FLAG = null;
                string[] arrV_REMARK = null;
                string[] arrV_BY = null;
                string[] arrBRN_CD = null;
                string[] arrVNO = null;
                string[] arrV_TYPE = null;
                string[] arrACYR = null;
                string[] arrV_MONTH = null;
                string[] arrV_DATE = null;

                // Every array is projected from the same list in the same order, so index i in
                // each array describes item i; filtering or reordering a single projection would
                // misalign the values the procedure reads together. For example, two items give
                // nine arrays of length 2, with element 0 of each array taken from the first item.
                // If the list is null or empty, all nine arrays stay null and the procedure is
                // still called.
                if (inputParameter.DocumentImageRequestImgVerifyunverity1v != null && inputParameter.DocumentImageRequestImgVerifyunverity1v.Count > 0)
                {
                    arrV_FLAG = inputParameter.DocumentImageRequestImgVerifyunverity1v.Select(s => s.V_FLAG).ToArray();
                    arrV_REMARK = inputParameter.DocumentImageRequestImgVerifyunverity1v.Select(s => s.V_REMARK).ToArray();
                    arrV_BY = inputParameter.DocumentImageRequestImgVerifyunverity1v.Select(s => s.V_BY).ToArray();
                    arrBRN_CD = inputParameter.DocumentImageRequestImgVerifyunverity1v.Select(s => s.BRN_CD).ToArray();
                    arrVNO = inputParameter.DocumentImageRequestImgVerifyunverity1v.Select(s => s.VNO).ToArray();
                    // The item field V_TYPR fills arrV_TYPE, which is bound below under the name
                    // V_TYPR.
                    arrV_TYPE = inputParameter.DocumentImageRequestImgVerifyunverity1v.Select(s => s.V_TYPR).ToArray();
                    arrACYR = inputParameter.DocumentImageRequestImgVerifyunverity1v.Select(s => s.ACYR).ToArray();
                    arrV_MONTH = inputParameter.DocumentImageRequestImgVerifyunverity1v.Select(s => s.V_MONTH).ToArray();
                    arrV_DATE = inputParameter.DocumentImageRequestImgVerifyunverity1v.Select(s => s.V_DATE).ToArray();
                }
                var parameters = new OracleDynamicParameters();
                // PLSQLAssociativeArray sends each string array as one PL/SQL index-by collection,
                // so the procedure receives the whole batch at once instead of one call per item.
                parameters.Add(":V_FLAG", arrV_FLAG, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_REMARK", arrV_REMARK, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_BY", arrV_BY, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":BRN_CD", arrBRN_CD, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":VNO", arrVNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_TYPR", arrV_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":ACYR", arrACYR, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_MONTH", arrV_MONTH, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameters.Add(":V_DATE", arrV_DATE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // P_ERROR is the only output; no cursor is bound, so nothing is mapped from the
                // result.
                parameters.Add(":P_ERROR", null, OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                var result = DbConnection.QueryMultiple("CP_DOC_IMG.DOC_VER_UNVER", parameters, commandType: CommandType.StoredProcedure);
                // A non-null P_ERROR is copied into Status_Message.
                string response = parameters.Get<string>("@P_ERROR");
                if (response != null)
                {
                    errorcs.Status_Message = response;
                }
                else
                {
                }
                // With a null P_ERROR the returned ErrorModelcs is the freshly constructed one,
                // with no message set by this method.
                return errorcs;
            }
            catch (Exception ex)
            {
                // Exceptions from the batch call propagate unchanged, so a failed call produces no
                // ErrorModelcs at all.
                throw;
            }
        }
    }
}
