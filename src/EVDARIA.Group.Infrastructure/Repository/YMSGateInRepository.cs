/*
 * Wraps a set of Oracle stored procedures used at yard gate-in: lookups that fill autocomplete and
 * drop-down data (commodities, containers, cities, and customers, yards and terminals per branch)
 * and saves for gate entries, surveyor records, yard slots and job assignments. Each method builds
 * its own OracleDynamicParameters set with string inputs, ref cursor outputs and a 500-character
 * message output. It runs the procedure once through QueryMultiple and then reads the message. A
 * non-null message is treated as failure. Lookups map cursor rows into response lists, saves
 * return only an ErrorModelcs, and any exception is rethrown unchanged.
 */
using Dapper;
using Dapper.Oracle;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.Common;
using EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Takes DbConnection from BaseRepository&lt;YMSGateInResponseModel&gt; and keeps no state of
    /// its own, so each call creates its own parameters, error model and result object.
    /// </summary>
    public class YMSGateInRepository : BaseRepository<YMSGateInResponseModel>, IYMSGateInRepository
    {
        /// <summary>
        /// Looks up commodity names for a typed prefix. The returned list's Error carries 202 with
        /// the procedure's message, 201 when the cursor is empty, or 200 with the rows attached.
        /// For example, a prefix matching three rows gives "200" and three items in
        /// YMSGateInCommoditydata.
        /// </summary>
        public YMSGateInResponseModel.YMSGateInCommodityList GetCommodityList(YMSGateInContainerReq inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                YMSGateInResponseModel.YMSGateInCommodityList list = new YMSGateInResponseModel.YMSGateInCommodityList();
                List<YMSGateInResponseModel.YMSGateInCommodityData> Commoditydatalist = null;

                // Parameter names, types and directions must line up with the procedure's
                // arguments. The RefCursor output is what QueryMultiple exposes as a readable
                // result set.
                var p = new OracleDynamicParameters();

                p.Add(":prefixText", inputParameter.Text, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The message output is sized to 500 characters; the procedure reports problems
                // through this value rather than through the cursor.
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedure = "CP_AUTO_COMPLETE.GET_COMMODITY_NAME";

                // The procedure runs once here. Output parameters are only read after this call,
                // so the message check has to follow it.
                var results = DbConnection.QueryMultiple(procedure, p, null, null, CommandType.StoredProcedure);
                var Message = p.Get<string>("@ERRMSG");
                // Any non-null message counts as failure. The method returns at once with 202 and
                // never reads the cursor, so the data property stays unset.
                if (Message != null)
                {
                    error.Status_Message = Message;
                    error.Status_Code = "202";
                    list.Error = error;
                    return list;
                }

                // Reads the one result set produced by the P_DATA cursor and materialises it so
                // the row count can be tested.
                Commoditydatalist = results.Read<YMSGateInResponseModel.YMSGateInCommodityData>().ToList();
                // An empty cursor is not treated as an error. It yields 201, and
                // YMSGateInCommoditydata keeps whatever value the model starts with.
                if (Commoditydatalist.Count == 0)
                {
                    error.Status_Message = "No Data Found !";
                    error.Status_Code = "201";
                }
                else
                {
                    error.Status_Message = "SUCCESS";
                    error.Status_Code = "200";
                    list.YMSGateInCommoditydata = Commoditydatalist;
                }

                list.Error = error;
                return list;
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace; nothing is logged or wrapped here, so
                // database errors reach the caller as they were raised.
                throw;
            }

        }

        /// <summary>
        /// Follows the same flow as the commodity lookup, but also passes the request's Contype to
        /// the procedure as a second filter beside the typed prefix.
        /// </summary>
        public YMSGateInResponseModel.YMSGateInContainerList GetContainerList(YMSGateInContainerReq inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                YMSGateInResponseModel.YMSGateInContainerList list = new YMSGateInResponseModel.YMSGateInContainerList();
                List<YMSGateInResponseModel.YMSGateInContainerData> Containerdatalist = null;

                var p = new OracleDynamicParameters();

                p.Add(":prefixText", inputParameter.Text, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":contype", inputParameter.Contype, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                p.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedure = "CP_AUTO_COMPLETE.GET_CONTAINER";

                var results = DbConnection.QueryMultiple(procedure, p, null, null, CommandType.StoredProcedure);
                var Message = p.Get<string>("@ERRMSG");
                // As in the other lookups, a message returns 202 before the container cursor is
                // read.
                if (Message != null)
                {
                    error.Status_Message = Message;
                    error.Status_Code = "202";
                    list.Error = error;
                    return list;
                }

                Containerdatalist = results.Read<YMSGateInResponseModel.YMSGateInContainerData>().ToList();
                if (Containerdatalist.Count == 0)
                {
                    error.Status_Message = "No Data Found !";
                    error.Status_Code = "201";
                }
                else
                {
                    error.Status_Message = "SUCCESS";
                    error.Status_Code = "200";
                    list.YMSGateInContainerdata = Containerdatalist;
                }

                list.Error = error;
                return list;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Loads three lists for one login branch in a single call: customers, yards and terminals,
        /// taken from the E_DATA, P_DATA and D_DATA cursors.
        /// </summary>
        public YMSGateInResponseModel.YMSGateInCustomerYardTerminalList GetCustomerYardTerminalList(YMSGateInCustomerYardTerminalReq inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                YMSGateInResponseModel.YMSGateInCustomerYardTerminalList list = new YMSGateInResponseModel.YMSGateInCustomerYardTerminalList();
                List<YMSGateInResponseModel.YMSGateInCustomerData> Customerdatalist = null;
                List<YMSGateInResponseModel.YMSGateInYardData> Yarddatalist = null;
                List<YMSGateInResponseModel.YMSGateInTerminalData> TerminalData = null;

                var p = new OracleDynamicParameters();

                p.Add(":LOGIN_BRN", inputParameter.LoginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The three cursors are declared in the same order in which their result sets are
                // read further down.
                p.Add(":E_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                p.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                p.Add(":D_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                p.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedure = "CP_INS_YGATE_IN.CUSTOMBER_WISE";

                var results = DbConnection.QueryMultiple(procedure, p, null, null, CommandType.StoredProcedure);
                var Message = p.Get<string>("@MSG");
                // If a message comes back, the method returns 202 without reading any of the three
                // cursors.
                if (Message != null)
                {
                    error.Status_Message = Message;
                    error.Status_Code = "202";
                    list.Error = error;
                    return list;
                }

                // GridReader is forward-only, so these Read calls must stay in this order.
                // Reordering them would pair each result set with the wrong model type.
                Customerdatalist = results.Read<YMSGateInResponseModel.YMSGateInCustomerData>().ToList();
                Yarddatalist = results.Read<YMSGateInResponseModel.YMSGateInYardData>().ToList();
                TerminalData = results.Read<YMSGateInResponseModel.YMSGateInTerminalData>().ToList();

                // Each list is attached even when empty. Unlike the other lookups, no 200 or 201
                // code is set on success, so the error model keeps its initial values.
                list.YMSGateInCustomerdata = Customerdatalist;
                list.YMSGateInYarddata = Yarddatalist;
                list.YMSGateInterminaldata = TerminalData;

                list.Error = error;
                return list;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Records one gate-in entry by passing every request field to INS_YGATE_IN. Only
        /// Status_Message is filled, from the procedure's message, and Status_Code is never set
        /// here. Callers therefore have to read the message to tell outcomes apart.
        /// </summary>
        public ErrorModelcs GetGateInOutSave(YMSGateInSaveReq inputParameter)
        {

            try
            {
                ErrorModelcs error = new ErrorModelcs();

                var p = new OracleDynamicParameters();
                // Every field, including weight, declared value, invoice date and gate time, is
                // bound as Varchar2. Values reach the procedure in whatever string form the
                // request holds them.
                p.Add(":P_AUD_BRANCH", inputParameter.AUD_BRANCH, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_AUD_USER", inputParameter.AUD_USER, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_DOCUMENT_PATH", inputParameter.DOCUMENT_PATH, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_CONTAINER_STATUS", inputParameter.CONTAINER_STATUS, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_GATE_TIME", inputParameter.GATE_TIME, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_LOCATION_TYPE", inputParameter.LOCATION_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_CUSTOMER_NAME", inputParameter.CUSTOMER_NAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_BRN_YARD_CODE", inputParameter.BRN_YARD_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_RECEIVED_FROM", inputParameter.RECEIVED_FROM, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_DRIVER_NAME", inputParameter.DRIVER_NAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_TRANSPORTER_NAME", inputParameter.TRANSPORTER_NAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_TRANSPORTER_CODE", inputParameter.TRANSPORTER_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_SEAL_NO", inputParameter.SEAL_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_DECLARED_VALUE", inputParameter.DECLARED_VALUE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_INVOICE_DATE", inputParameter.INVOICE_DATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_INVOICE_NO", inputParameter.INVOICE_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_SERVICE_TYPE", inputParameter.SERVICE_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_COMMODITY_DESC", inputParameter.COMMODITY_DESC, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_COMMODITY_CODE", inputParameter.COMMODITY_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_WEIGHT", inputParameter.WEIGHT, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_VEHICLE_NO", inputParameter.VEHICLE_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_CONTAINER_TYPE", inputParameter.CONTAINER_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_CONTAINER_SIZE", inputParameter.CONTAINER_SIZE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_CONTAINER_NO", inputParameter.CONTAINER_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_TRANSACTION_TYPE", inputParameter.TRANSACTION_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedure = "CP_INS_YGATE_IN.INS_YGATE_IN";

                // The procedure declares no cursor, so the call matters only for its side effect
                // and the MSG output. The returned reader is not read.
                var results = DbConnection.QueryMultiple(procedure, p, null, null, CommandType.StoredProcedure);
                var Message = p.Get<string>("@MSG");
                if (Message != null)
                {
                    error.Status_Message = Message;
                }
                return error;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// City search using SearchQry and the single F_DATA cursor, with the same 202/201/200
        /// outcome pattern as the autocomplete lookups.
        /// </summary>
        public YMSGateInResponseModel.YMSGateInCityList GetCityList(YMSGateInCityReq inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();
                YMSGateInResponseModel.YMSGateInCityList list = new YMSGateInResponseModel.YMSGateInCityList();
                List<YMSGateInResponseModel.YMSGateInCityData> YMSGateInCitydata = null;

                var p = new OracleDynamicParameters();
                p.Add(":SearchQry", inputParameter.SearchQry, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":F_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                p.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedure = "CP_INS_YGATE_IN.GET_CITY";

                var results = DbConnection.QueryMultiple(procedure, p, null, null, CommandType.StoredProcedure);
                var Message = p.Get<string>("@MSG");
                if (Message != null)
                {
                    error.Status_Message = Message;
                    error.Status_Code = "202";
                    list.Error = error;
                    return list;
                }

                // Rows are read only after the message check has passed; an empty result gives 201
                // and leaves YMSGateInCitydata unset.
                YMSGateInCitydata = results.Read<YMSGateInResponseModel.YMSGateInCityData>().ToList();
                if (YMSGateInCitydata.Count == 0)
                {
                    error.Status_Message = "No Data Found !";
                    error.Status_Code = "201";
                }
                else
                {
                    error.Status_Message = "SUCCESS";
                    error.Status_Code = "200";
                    list.YMSGateInCitydata = YMSGateInCitydata;
                }

                list.Error = error;
                return list;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Stores a surveyor entry: particulars, serial number, container health, image upload
        /// value, six-side validation and surveyor, all bound as strings. A message gives 202.
        /// Otherwise the returned ErrorModelcs has no fields set by this method, which is how
        /// success shows.
        /// </summary>
        public ErrorModelcs SurveyorSave(YMSGateInSurveyorSaveReq inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();

                var p = new OracleDynamicParameters();

                p.Add(":P_AUD_USER", inputParameter.AUD_USER, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_DESC_PARTICULAR", inputParameter.DESC_PARTICULAR, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_SERIAL_NO", inputParameter.SERIAL_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_CONTAINER_HEALTH", inputParameter.CONTAINER_HEALTH, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_IMAGE_UPLOAD", inputParameter.IMAGE_UPLOAD, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_SIX_SIDE_VALIDATION", inputParameter.SIX_SIDE_VALIDATION, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_SURVEYOR", inputParameter.SURVEYOR, OracleMappingType.Varchar2, ParameterDirection.Input);                
                p.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedure = "CP_INS_YGATE_IN.CP_SURVEYOR_INS";

                // As with the gate-in save, the reader is not consumed; only the MSG output is
                // checked afterwards.
                var results = DbConnection.QueryMultiple(procedure, p, null, null, CommandType.StoredProcedure);
                var Message = p.Get<string>("@MSG");
                if (Message != null)
                {
                    error.Status_Message = Message;
                    error.Status_Code = "202";
                }                
                return error;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a yard slot definition built from yard, division, zone type and container type
        /// plus the zone tiers, column, row and block values. All are bound as strings. Outcome
        /// handling matches SurveyorSave: 202 with the message, otherwise an untouched
        /// ErrorModelcs.
        /// </summary>
        public ErrorModelcs SlotSave(YMSGateInSlotSaveReq inputParameter)
        {
           
            try
            {
                ErrorModelcs error = new ErrorModelcs();

                var p = new OracleDynamicParameters();

                p.Add(":P_AUD_USER", inputParameter.AUD_USER, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_YARD_CODE", inputParameter.YARD_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_DIVISION_CODE", inputParameter.DIVISION_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_ZONE_TYPE", inputParameter.ZONE_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_CONTAINER_TYPE", inputParameter.CONTAINER_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_ZONE_TIERS", inputParameter.ZONE_TIERS, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_ZONE_COLUMN", inputParameter.ZONE_COLUMN, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_ZONE_ROW", inputParameter.ZONE_ROW, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_ZONE_BLOCK", inputParameter.ZONE_BLOCK, OracleMappingType.Varchar2, ParameterDirection.Input);                
                p.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedure = "CP_INS_YGATE_IN.CP_SLOT_INS";

                // Runs the slot insert. Any failure raised by Oracle surfaces as an exception
                // through the rethrow below, not through the MSG value.
                var results = DbConnection.QueryMultiple(procedure, p, null, null, CommandType.StoredProcedure);
                var Message = p.Get<string>("@MSG");
                if (Message != null)
                {
                    error.Status_Message = Message;
                    error.Status_Code = "202";
                }                
                return error;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a job assignment that ties a job code to equipment, operator, product and slot,
        /// with start and end times, remarks and audit fields. Times and the audit date are passed
        /// as strings, so their format is whatever the caller supplies. Uses the same
        /// 202-or-untouched status pattern as the other save methods.
        /// </summary>
        public ErrorModelcs JobAsignSave(YMSGateJobAsignSave inputParameter)
        {
            try
            {
                ErrorModelcs error = new ErrorModelcs();

                var p = new OracleDynamicParameters();

                // DivisionCode is read from a differently cased property than the other request
                // fields; it is mapped onto the P_DIVISION_CODE argument.
                p.Add(":P_DIVISION_CODE", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_JOB_CODE", inputParameter.JOB_CODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_EQUIPMENT_NO", inputParameter.EQUIPMENT_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_OPERATOR_ID", inputParameter.OPERATOR_ID, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_JOB_TYPE", inputParameter.JOB_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_PRODUCT_ID", inputParameter.PRODUCT_ID, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":P_SLOT_NO", inputParameter.SLOT_NO, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":START_TIME", inputParameter.START_TIME, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":END_TIME", inputParameter.END_TIME, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":REMARKS", inputParameter.REMARKS, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":AUD_DATE", inputParameter.AUD_DATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":AUD_USER", inputParameter.AUD_USER, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string procedure = "CP_INS_YGATE_IN.CP_JOBASSIGN_INS";

                var results = DbConnection.QueryMultiple(procedure, p, null, null, CommandType.StoredProcedure);
                // A non-null message is the only failure signal checked here. With no message the
                // method returns an ErrorModelcs that it never filled.
                var Message = p.Get<string>("@MSG");
                if (Message != null)
                {
                    error.Status_Message = Message;
                    error.Status_Code = "202";
                }
                return error;
            }
            catch (Exception ex)
            {
                throw;
            }

        }


    }
}
