/*
 * Runs four lookups against Oracle stored procedures in the CP_CNSENTRY_PKG package through the
 * repository's DbConnection. Each method builds its own OracleDynamicParameters with Varchar2
 * inputs and a 500-character p_error output, then calls QueryMultiple as a stored procedure. It
 * reads p_error before using any result. A non-null p_error becomes the Error of the returned
 * model; otherwise the model is filled from a scalar output (distance) or from a ref cursor. The
 * three cursor lookups also report "No Data Found" when the cursor yields no rows, and every
 * method rethrows exceptions unchanged.
 */
using Dapper.Oracle;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess;

using System.Dynamic;
using System.Net.Http;
using Dapper;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.InputViewModel;
using Microsoft.Extensions.Configuration;
using System.Net.Http.Headers;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.getCneeDistVM;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.UOMVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ItemDataVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.TRDAYVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EWayBillRepository : BaseRepository<EWayBillVM>, IEWayBillRepository
    {
        /// <summary>
        /// Returns the distance for a booking branch, delivery branch and consignee code as a
        /// string, or the procedure's error text in Error.
        /// </summary>
        public GetCneeDistData GetCneeDist(getCneeDistRequestModel objCneeDistRequestModel)  //CP_CNSENTRY_PKG.cp_cnee_distance
        {
            try
            {
                GetCneeDistData objgetCneeDistData = new GetCneeDistData();
                ErrorModelcs Error = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();

                parameters.Add(":BKGBRN", objCneeDistRequestModel.BKGBRN, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DLYBRN", objCneeDistRequestModel.DLYBRN, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":CNEECD", objCneeDistRequestModel.CNEECD, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                // The distance comes back as Varchar2 text rather than a number, and size: 500 is
                // the buffer Oracle may write into; without a size, string outputs cannot be
                // bound.
                parameters.Add(":DISTANCE", null, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);
                parameters.Add(":p_error", null, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);


                var InsCNANFTrn = "CP_CNSENTRY_PKG.cp_cnee_distance";
                // The procedure returns no cursor here, so the grid reader is never read; only
                // output parameters carry the result.
                var result = DbConnection.QueryMultiple(InsCNANFTrn, parameters, commandType: CommandType.StoredProcedure);
                // Output parameter values exist only after the command has run, so these Get calls
                // must stay after QueryMultiple.
                var error = parameters.Get<string>("@p_error");
                var distance = parameters.Get<string>("@DISTANCE");


                // An error takes precedence: DISTANCE is not copied even if the procedure also set
                // it, so a caller sees either Error or DISTANCE.
                if (error != null)
                {
                    Error.Status_Message = error;
                    objgetCneeDistData.Error = Error;
                    return objgetCneeDistData;
                }
                else
                {
                    // Unlike the list lookups, a null distance with no error is returned as is,
                    // with DISTANCE null and no "No Data Found" error.
                    objgetCneeDistData.DISTANCE = distance;

                }


                return objgetCneeDistData;
            }
            catch (Exception)
            {
                // Bare throw keeps the original stack trace, and no partially filled model is
                // returned.
                throw;
            }

        }

        /// <summary>
        /// Method for GetItemData
        /// </summary>
        /// <param name="itemDtlRequestModel"></param>
        /// <returns></returns>

        public ItemDataList GetItemData(ItemDtlRequestModel itemDtlRequestModel)
        {
            try
            {
                List<ItemData> objList = null;
                ItemDataList objitemDataList = new ItemDataList();
                ErrorModelcs Error = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();

                // CODE and TYP are passed through unchecked; a null value is sent to the procedure
                // as a null input.
                parameters.Add(":CODE", itemDtlRequestModel.CODE, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TYP", itemDtlRequestModel.TYP, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                // The ref cursor is not fetched through parameters.Get; QueryMultiple exposes it
                // as the result set that Read consumes below.
                parameters.Add(":p_ITM", null, Dapper.Oracle.OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":p_error", null, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);


                var GetItem = "CP_CNSENTRY_PKG.cp_ITEM_DATA";
                // The using declaration disposes the grid reader when the try block ends, which is
                // after the Read below has buffered the rows.
                using var result = DbConnection.QueryMultiple(GetItem, parameters, commandType: CommandType.StoredProcedure);
                // p_error is checked before the cursor is touched, so an error short-circuits
                // without reading any rows.
                var error = parameters.Get<string>("@p_error");
              
                if (error != null)
                {
                    Error.Status_Message = error;
                    objitemDataList.Error = Error;
                }
                else
                {
                    // Read maps cursor columns to ItemData properties by name, and ToList buffers
                    // every row; a grid result can be read only once.
                    objList = result.Read<ItemData>().ToList();
                    // An empty cursor is reported as an error with a fixed message, and ItemDtl is
                    // left unassigned, so callers should test Error rather than list emptiness.
                    if(objList.Count()== 0)
                    {
                        Error.Status_Message = "No Data Found";
                        objitemDataList.Error = Error;
                    }
                    else
                    {
                        // ItemDtl is set only when at least one row came back, for example three
                        // matching rows give a three-item list and a null Error.
                        objitemDataList.ItemDtl = objList;
                    }

                }


                return objitemDataList;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Method for GetUOM
        /// </summary>
        /// <param name="UOMReq"></param>
        /// <returns></returns>

        public UOMList GetUOM(UOMReqModel UOMReq)
        {
            try
            {
                UOMList objuomList = new UOMList();
                List<UOM_> objList = null;
                ErrorModelcs Error = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();

                // The seven inputs are all sent as Varchar2 in this order; the procedure decides
                // which units apply from branch, party codes, basis and segment.
                parameters.Add(":Payment_At", UOMReq.Payment_At, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":bkg_brn", UOMReq.bkg_brn, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":dly_brn", UOMReq.dly_brn, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":cnor_code", UOMReq.cnor_code, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":basis", UOMReq.basis, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":cnee_code", UOMReq.cnee_code, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":segment", UOMReq.segment, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                // The p_UOM cursor supplies the rows read into UOM_ objects; it needs no size,
                // unlike the string outputs.
                parameters.Add(":p_UOM", null, Dapper.Oracle.OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":p_error", null, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);


                var GetUOM = "CP_CNSENTRY_PKG.cp_get_uom";
                using var result = DbConnection.QueryMultiple(GetUOM, parameters, commandType: CommandType.StoredProcedure);
                // A non-null p_error leaves uOM_s unset and returns only the error text.
                var error = parameters.Get<string>("@p_error");

                if (error != null)
                {
                    Error.Status_Message = error;
                    objuomList.Error = Error;
                }
                else
                {
                    // Rows are mapped by column name onto UOM_ and fully buffered before the grid
                    // reader is disposed.
                    objList = result.Read<UOM_>().ToList();
                    // Zero rows gives Error "No Data Found" and no list, the same convention as
                    // GetItemData.
                    if (objList.Count()==0)
                    {
                        Error.Status_Message = "No Data Found";
                        objuomList.Error = Error;
                    }
                    else
                    objuomList.uOM_s= objList;

                }


                // The returned model carries either Error or uOM_s, never both, because every
                // branch above sets exactly one of them.
                return objuomList;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Method for GetTransitDays
        /// </summary>
        /// <param name="UOMReq"></param>
        /// <returns></returns>

        public TRDAYS_ GetTransitDays(TRDAYSModel UOMReq)
        {
            try
            {
                TRDAYS_ objuomList = new TRDAYS_();
                List<TransitDays> objListtrdays = null;
                ErrorModelcs Error = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();

                // Only the branch pair and segment select the transit days; no party codes are
                // passed here, unlike GetUOM.
                parameters.Add(":bkg_brn", UOMReq.bkg_brn, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":dly_brn", UOMReq.dly_brn, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":segment", UOMReq.segment, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Input);
                // p_TRDAY is the ref cursor that QueryMultiple returns as the grid read below.
                parameters.Add(":p_TRDAY", null, Dapper.Oracle.OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":p_error", null, Dapper.Oracle.OracleMappingType.Varchar2, ParameterDirection.Output, size: 500);


                var GetUOM = "CP_CNSENTRY_PKG.cp_get_trdays";
                using var result = DbConnection.QueryMultiple(GetUOM, parameters, commandType: CommandType.StoredProcedure);
                // As in the other lookups, p_error is read first, and the cursor is only read when
                // it is null.
                var error = parameters.Get<string>("@p_error");

                if (error != null)
                {
                    Error.Status_Message = error;
                    objuomList.Error = Error;
                }
                else
                {
                    // Each cursor row becomes a TransitDays object, and ToList buffers them all
                    // before disposal at the end of the block.
                    objListtrdays = result.Read<TransitDays>().ToList();
                    // An empty result is turned into the "No Data Found" error, so trdays is set
                    // only when at least one row exists.
                    if (objListtrdays.Count()==0)
                    {
                        Error.Status_Message = "No Data Found";
                        objuomList.Error = Error;
                    }
                    else
                    objuomList.trdays= objListtrdays;

                }


                // The result holds either Error or trdays, never both, because each branch above
                // sets exactly one of them.
                return objuomList;
            }
            catch (Exception)
            {
                throw;
            }

        }

    }
}
