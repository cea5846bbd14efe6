/*
 * Saves yard-management records (commodities, operators, products, gate-in and gate-out movements,
 * operator transfers and surveys) and reads gate-in and gate-out container lists, all by calling
 * stored procedures in CP_YMS_PKG over the DbConnection inherited from BaseRepository. Every
 * method follows the same path: build an OracleDynamicParameters set of inputs plus a
 * 500-character MSG output, run the procedure through QueryMultiple, then read MSG back. The save
 * methods return an ErrorModelcs carrying that message. The two list methods return either the
 * message as an error or the rows from a ref cursor. No state is kept between calls, and every
 * exception is rethrown unchanged to the caller.
 */
using System;
using Dapper;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Infrastructure.DatabaseConnection;
using Dapper.Oracle;
using System.Data;
using EVDARIA.Group.Common.RequestModel.YMSRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.YMSResponseVM;
using EVDARIA.Group.Common.ReturnEnum;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.Business.ViewModels;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Repository over YMSModel that also implements IYMSRepository; each method builds its own
    /// parameters and reader, so one instance holds no per-call state of its own apart from what
    /// the base class provides.
    /// </summary>
    public class YMSRepository : BaseRepository<YMSModel>, IYMSRepository
    {
        /// <summary>
        /// Passes division, login branch, commodity code and description to ADD_COMMODITY and
        /// returns an ErrorModelcs whose Status_Message is the procedure's MSG text; when MSG comes
        /// back null the field keeps whatever ErrorModelcs starts with, so success and rejection
        /// are told apart only by that text.
        /// </summary>
        public ErrorModelcs SaveCommodity(SaveCommodity inputParameter)
        {
            try
            {
                ErrorModelcs ems = new ErrorModelcs();
                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add(":DIV_CODE", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOGIN_BRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":COMMO_CODE", inputParameter.CommodityCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":COMMO_DESC", inputParameter.CommodityDesc, OracleMappingType.Varchar2, ParameterDirection.Input);
                // MSG is an output Varchar2 with size 500, which sets the buffer the provider uses
                // for the returned text; a procedure message longer than 500 characters does not
                // fit in it.
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // QueryMultiple is used although no rows are read here; the using declaration
                // disposes the grid reader when the try block ends, which is after MSG has been
                // read below.
                using var result = DbConnection.QueryMultiple("CP_YMS_PKG.ADD_COMMODITY", parameter, commandType: System.Data.CommandType.StoredProcedure);

                // Reads the procedure's MSG output after the call has run; only a non-null value
                // is copied onto the returned model.
                string sp_Message = parameter.Get<string>("@MSG");
                if (sp_Message is not null)
                {
                    ems.Status_Message = sp_Message;
                }
                return ems;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace; nothing
                // is logged or wrapped, so callers see the raw database or mapping exception.
                throw;
            }
        }
        /// <summary>
        /// Creates an operator through ADD_OPERATOR from first and last name, user name, role type,
        /// contact number and email, each bound as Varchar2; the MSG handling and return value
        /// match SaveCommodity.
        /// </summary>
        public ErrorModelcs SaveOperator(SaveOperator inputParameter)
        {
            try
            {
                ErrorModelcs ems = new ErrorModelcs();
                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add(":DIV_CODE", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOGIN_BRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FIRSTNAME", inputParameter.FirstName, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LASTNAME", inputParameter.LastName, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":USERNAME", inputParameter.UserName, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":ROLETYPE", inputParameter.RoleType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":CONTACTNO", inputParameter.ContactNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":E_MAIL", inputParameter.Email, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var result = DbConnection.QueryMultiple("CP_YMS_PKG.ADD_OPERATOR", parameter, commandType: System.Data.CommandType.StoredProcedure);

                string sp_Message = parameter.Get<string>("@MSG");
                if (sp_Message is not null)
                {
                    ems.Status_Message = sp_Message;
                }
                return ems;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Creates a product through ADD_PRODUCT from yard code, product category, type and
        /// description; same flow as SaveCommodity, returning MSG as Status_Message.
        /// </summary>
        public ErrorModelcs SaveProduct(SaveProduct inputParameter)
        {
            try
            {
                ErrorModelcs ems = new ErrorModelcs();
                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add(":DIV_CODE", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOGIN_BRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":YAD_CODE", inputParameter.YardCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":PROD_CATEGORY", inputParameter.ProductCategory, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":PROD_TYPE", inputParameter.ProductType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":PROD_DESC", inputParameter.ProductDesc, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var result = DbConnection.QueryMultiple("CP_YMS_PKG.ADD_PRODUCT", parameter, commandType: System.Data.CommandType.StoredProcedure);

                string sp_Message = parameter.Get<string>("@MSG");
                if (sp_Message is not null)
                {
                    ems.Status_Message = sp_Message;
                }
                return ems;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Records a gate-in movement: vehicle, load, driver and product fields go as ordinary
        /// scalar inputs, while the per-container details go as four parallel PL/SQL associative
        /// arrays, and the procedure's MSG is returned as Status_Message.
        /// </summary>
        public ErrorModelcs SaveGateInData(SaveGateInData inputParameter)
        {
            try
            {
                ErrorModelcs ems = new ErrorModelcs();

                OracleDynamicParameters parameter = new OracleDynamicParameters();

                
                // The four arrays stay null unless containerListSaveData holds at least one entry,
                // so for a null or empty list each array parameter is bound with a null value
                // rather than a zero-length array.
                string[] containerNo = null;
                string[] invoiceNo = null;
                string[] invoiceDate = null;
                string[] seal = null;

                if (inputParameter.containerListSaveData is not null)
                {
                    if (inputParameter.containerListSaveData.Count > 0)
                    {
                        // All four arrays are projected from the same list in the same order, so
                        // position i in each refers to the same container. Example: entries (C1,
                        // I1, D1, S1) and (C2, I2, D2, S2) give CONTAINER_NO = [C1, C2], INV_NO =
                        // [I1, I2], INV_DATE = [D1, D2], V_SEAL = [S1, S2]. A null field in one
                        // entry stays as a null element at that index, which keeps the arrays
                        // aligned.
                        containerNo = inputParameter.containerListSaveData.Select(s => s.ContainerNo).ToArray();
                        invoiceNo = inputParameter.containerListSaveData.Select(s => s.InvoiceNo).ToArray();
                        // InvoiceDate is collected into a string array and bound as Varchar2, so
                        // each date reaches the procedure as text in whatever format the caller
                        // supplied.
                        invoiceDate = inputParameter.containerListSaveData.Select(s => s.InvoiceDate).ToArray();
                        seal = inputParameter.containerListSaveData.Select(s => s.Seal).ToArray();
                    }
                    
                }

                parameter.Add(":DIV_CODE", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOGIN_BRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":PRO_CODE", inputParameter.ProductCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":USERID", inputParameter.UserCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FROM_LOC", inputParameter.FromLocation, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TO_LOC", inputParameter.ToLocation, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":V_TYPE", inputParameter.V_TYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The collection type PLSQLAssociativeArray makes the procedure receive these four
                // inputs as index-by tables rather than single strings; the procedure's matching
                // parameters must accept that form.
                parameter.Add(":CONTAINER_NO", containerNo, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(":INV_NO", invoiceNo, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(":INV_DATE", invoiceDate, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(":V_SEAL", seal, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(":VEH_NO", inputParameter.VehicleNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOADTYPE", inputParameter.LoadType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TRANS_CODE", inputParameter.TransCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":WEIGHT", inputParameter.Weight, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":DRV_DL", inputParameter.DriverDl, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":PROD_STATUS", inputParameter.ProductStatus, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":QTY", inputParameter.QTY, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":USER_TRANS_DATE", inputParameter.UserTransDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // Runs SAVE_GATEIN_DATA; no result set is consumed, so MSG is the only outcome
                // this method passes back.
                using var result = DbConnection.QueryMultiple("CP_YMS_PKG.SAVE_GATEIN_DATA", parameter, commandType: System.Data.CommandType.StoredProcedure);

                string sp_Message = parameter.Get<string>("@MSG");
                if (sp_Message is not null)
                {
                    ems.Status_Message = sp_Message;
                }
                return ems;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Outbound counterpart of SaveGateInData: it reads containerOutListSaveData, builds the
        /// same four parallel arrays and calls GATE_OUT_SAVE, returning MSG as Status_Message.
        /// </summary>
        public ErrorModelcs SaveGateOutData(SaveGateOutData inputParameter)
        {
            try
            {
                ErrorModelcs ems = new ErrorModelcs();

                OracleDynamicParameters parameter = new OracleDynamicParameters();


                // As in SaveGateInData, these arrays stay null for a null or empty container list
                // and are bound as null.
                string[] containerNo = null;
                string[] invoiceNo = null;
                string[] invoiceDate = null;
                string[] seal = null;

                if (inputParameter.containerOutListSaveData is not null)
                {
                    if (inputParameter.containerOutListSaveData.Count > 0)
                    {
                        // Projected from one list in one order, so index i in every array
                        // describes the same outgoing container.
                        containerNo = inputParameter.containerOutListSaveData.Select(s => s.ContainerNo).ToArray();
                        invoiceNo = inputParameter.containerOutListSaveData.Select(s => s.InvoiceNo).ToArray();
                        invoiceDate = inputParameter.containerOutListSaveData.Select(s => s.InvoiceDate).ToArray();
                        seal = inputParameter.containerOutListSaveData.Select(s => s.Seal).ToArray();
                    }

                }

                parameter.Add(":DIV_CODE", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOGIN_BRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":PRO_CODE", inputParameter.ProductCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":USERID", inputParameter.UserCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FROM_LOC", inputParameter.FromLocation, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TO_LOC", inputParameter.ToLocation, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TO_LOC", inputParameter.ToLocation, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":CONTAINER_NO", containerNo, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(":INV_NO", invoiceNo, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(":INV_DATE", invoiceDate, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(":V_SEAL", seal, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                parameter.Add(":VEH_NO", inputParameter.VehicleNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOADTYPE", inputParameter.LoadType, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TRANS_CODE", inputParameter.TransCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":WEIGHT", inputParameter.Weight, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":DRV_DL", inputParameter.DriverDl, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":PROD_STATUS", inputParameter.ProductStatus, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":QTY", inputParameter.QTY, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":USER_TRANS_DATE", inputParameter.UserTransDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // Runs GATE_OUT_SAVE; only MSG is read afterwards.
                using var result = DbConnection.QueryMultiple("CP_YMS_PKG.GATE_OUT_SAVE", parameter, commandType: System.Data.CommandType.StoredProcedure);

                string sp_Message = parameter.Get<string>("@MSG");
                if (sp_Message is not null)
                {
                    ems.Status_Message = sp_Message;
                }
                return ems;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches the gate-in container rows for a division, yard and login branch through
        /// SHOW_GATE_IN_CONTAINER. The returned GateInContainerList gets either Error, when MSG is
        /// non-null, or GateInContainerDatas, when MSG is null; this method never fills both, and
        /// the other keeps its default.
        /// </summary>
        public GateInContainerList GateInContainerData(GateInShowConVin inputParameter)
        {
            try
            {
                ErrorModelcs ems = new ErrorModelcs();
                GateInContainerList gtlst = new GateInContainerList();
                List<GateInContainerData> UserModelData = null;
                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add(":DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":YARDCD", inputParameter.YardCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOGIN_BRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                // P_DATA is declared as a RefCursor output; the rows the procedure opens on it
                // come back through the grid reader that result.Read consumes below.
                parameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // This reader is not in a using declaration, unlike the save methods, so it is not
                // disposed when the method returns.
                var result = DbConnection.QueryMultiple("CP_YMS_PKG.SHOW_GATE_IN_CONTAINER", parameter, commandType: System.Data.CommandType.StoredProcedure);
                
                // MSG decides the branch: any non-null message is treated as an error and the
                // cursor rows are left unread.
                string sp_Message = parameter.Get<string>("@MSG");
                if (sp_Message is not null)
                {
                    ems.Status_Message = sp_Message;
                    gtlst.Error = ems;
                }
                else
                {
                    // Read with buffered set to true pulls every row of the first result set into
                    // memory before ToList; an empty cursor yields an empty list, not null.
                    UserModelData = result.Read<GateInContainerData>(true).ToList();
                    gtlst.GateInContainerDatas = UserModelData;
                }


                return gtlst;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Same flow as GateInContainerData, but it filters only by division and login branch (no
        /// yard code) and calls SHOW_GATE_OUT_CONTAINER, filling GateOutContainerDatas or Error.
        /// </summary>
        public GateOutContainerList GateOutContainerData(GateOutShowConVin inputParameter)
        {
            try
            {
                ErrorModelcs ems = new ErrorModelcs();
                GateOutContainerList gtlst = new GateOutContainerList();
                List<GateOutContainerData> UserModelData = null;
                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add(":DIVCD", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOGIN_BRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var result = DbConnection.QueryMultiple("CP_YMS_PKG.SHOW_GATE_OUT_CONTAINER", parameter, commandType: System.Data.CommandType.StoredProcedure);
                
                // A non-null MSG sends the method down the error branch and the gate-out rows are
                // not read.
                string sp_Message = parameter.Get<string>("@MSG");
                if (sp_Message is not null)
                {
                    ems.Status_Message = sp_Message;
                    gtlst.Error = ems;
                }
                else
                {
                    // Buffered read of the first result set into a list; zero rows gives an empty
                    // list.
                    UserModelData = result.Read<GateOutContainerData>(true).ToList();
                    gtlst.GateOutContainerDatas = UserModelData;
                }


                return gtlst;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Saves an operator movement through OPERATOR_SAVE from Project_Code (bound to PRO_CODE),
        /// user id and from and to locations; MSG becomes Status_Message as in the other save
        /// methods.
        /// </summary>
        public ErrorModelcs SaveOperatorData(SaveOperatorTrans inputParameter)
        {
            try
            {
                ErrorModelcs ems = new ErrorModelcs();
                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add(":DIV_CODE", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOGIN_BRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":PRO_CODE", inputParameter.Project_Code, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":USERID", inputParameter.UserId, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FROM_LOC", inputParameter.FromLoc, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TO_LOC", inputParameter.ToLoc, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var result = DbConnection.QueryMultiple("CP_YMS_PKG.OPERATOR_SAVE", parameter, commandType: System.Data.CommandType.StoredProcedure);

                string sp_Message = parameter.Get<string>("@MSG");
                if (sp_Message is not null)
                {
                    ems.Status_Message = sp_Message;
                }
                return ems;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Inserts a survey through YMS_SURVEY_INS: location, container health, SKU serial number,
        /// description, CBU inspection, damage reason and user transaction date are all bound as
        /// Varchar2 text, and MSG is returned as Status_Message.
        /// </summary>
        public ErrorModelcs SaveServeyData(SaveServeyTrans inputParameter)
        {
            try
            {
                ErrorModelcs ems = new ErrorModelcs();
                OracleDynamicParameters parameter = new OracleDynamicParameters();
                parameter.Add(":DIV_CODE", inputParameter.DivisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":LOGIN_BRN", inputParameter.LoginBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":PRO_CODE", inputParameter.Project_Code, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":USERID", inputParameter.UserId, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":FROM_LOC", inputParameter.FromLoc, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":TO_LOC", inputParameter.ToLoc, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":SURVEY_NM", inputParameter.ServeyName, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Only the Img_Url string is sent; no image content passes through this method.
                parameter.Add(":IMGURL", inputParameter.Img_Url, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":CNTR_HLTH", inputParameter.Container_Health, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":SKU_SRNO", inputParameter.SKU_Serial_No, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":V_DES", inputParameter.Description, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":CBUINS", inputParameter.CBU_Inspection, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":DAMAGE", inputParameter.Damage_Reason, OracleMappingType.Varchar2, ParameterDirection.Input);
                // User_Transaction_Date is bound as Varchar2, so the procedure receives it as text
                // in the form the caller supplied.
                parameter.Add(":USR_TRNDT", inputParameter.User_Transaction_Date, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                using var result = DbConnection.QueryMultiple("CP_YMS_PKG.YMS_SURVEY_INS", parameter, commandType: System.Data.CommandType.StoredProcedure);

                string sp_Message = parameter.Get<string>("@MSG");
                if (sp_Message is not null)
                {
                    ems.Status_Message = sp_Message;
                }
                return ems;
            }

            catch (Exception ex)
            {
                // Rethrows with the original stack trace, as in the other methods; the caught
                // exception is not inspected.
                throw;
            }
        }
    }
}
