/*
 * Reads and saves job-card data through stored procedures in the CP_SRS_JOB_CARD_CREATION Oracle
 * package, using Dapper with Dapper.Oracle parameter sets over the inherited DbConnection. Every
 * method builds an OracleDynamicParameters set, runs one procedure through QueryMultiple, reads
 * the ERRMSG output and turns the outcome into an ErrorModelcs with a string status code. Most
 * read methods treat a null ERRMSG as success and then read the ref-cursor result sets, giving
 * "200" when there are rows, "201" when there are none and "202" when the procedure returned a
 * message. The two save methods instead split a list of line items into parallel PL/SQL
 * associative arrays, and give "200" only when ERRMSG contains a fixed success phrase. The methods
 * share nothing but the connection, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using Dapper.Oracle;
using Dapper;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.SRS_JOB_CARD_CREATIONDataVM;
using System.Linq;


namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Each public method is bound to exactly one procedure by name. A change to a procedure's
    /// signature therefore has to be matched by the Oparam.Add calls of that method: the parameter
    /// name, the Oracle type, the direction, the size of output strings and, for cursors, their
    /// order.
    /// </summary>
    public class SRS_JOB_CARD_CREATIONRepository : BaseRepository<SRS_JOB_CARD_CREATIONDataVM>, ISRS_JOB_CARD_CREATIONRepository
    {
        /// <summary>
        /// Loads lorry rows for the login branch from GET_LRYDTL. Error is set in every branch:
        /// "200" with the rows attached, "201" with the row list left unassigned, or "202" carrying
        /// the procedure's text. Callers should check Status_Code before they read
        /// sRS_LorryDetailDatas.
        /// </summary>
        public SRS_JOB_CARD_CREATIONDataVM.SRS_LorryDetailDataList GetSRSJobCardLorryDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_LorryDetailRequestVM sRS_LorryDetailRequestVM)
        {
            try
            {
                // A single status object is built per call and attached in whichever branch runs,
                // so the response always carries exactly one status.
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRS_LorryDetailDataList sRS_LorryDetailDataList = new SRS_LorryDetailDataList();
                List<SRS_LorryDetailData> sRS_LorryDetailData_s = null;
                var Oparam = new OracleDynamicParameters();
                {
                    Oparam.Add(":LGNBRN", sRS_LorryDetailRequestVM.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // The cursor is declared only as an output. Dapper.Oracle exposes it as a
                    // result set of the QueryMultiple reader, and multi.Read consumes it below.
                    Oparam.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    // Output Varchar2 parameters need a buffer length. Here it is 500 characters,
                    // and ERRMSG is read back once the procedure has run.
                    Oparam.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);
                    string insertSync_SP = "CP_SRS_JOB_CARD_CREATION.GET_LRYDTL";
                    // The procedure runs here. No rows are materialised until multi.Read is
                    // called, which happens only when ERRMSG is null.
                    var multi = DbConnection.QueryMultiple(insertSync_SP, Oparam, commandType: CommandType.StoredProcedure);
                    // A null ERRMSG is the procedure's signal that it ran without error. Any
                    // non-null text, including a blank one, leads to the "202" branch.
                    var ErrMessage = Oparam.Get<string>("@ERRMSG");
                    if (ErrMessage == null)
                    {
                        // ToList buffers all rows so that Count can be tested. When there are no
                        // rows the result is an empty list, not null.
                        sRS_LorryDetailData_s = multi.Read<SRS_LorryDetailData>().ToList();
                        if (sRS_LorryDetailData_s.Count == 0)
                        {
                            // "201" marks a call that succeeded but returned no rows, which keeps
                            // it separate from a procedure error ("202").
                            errorModelcs.Status_Message = "No Data Found";
                            errorModelcs.Status_Code = "201";
                            sRS_LorryDetailDataList.Error = errorModelcs;
                        }
                        else
                        {
                            errorModelcs.Status_Message = "SUCCESS";
                            errorModelcs.Status_Code = "200";
                            sRS_LorryDetailDataList.Error = errorModelcs;
                            sRS_LorryDetailDataList.sRS_LorryDetailDatas = sRS_LorryDetailData_s;
                        }

                    }
                    else
                    {
                        // The procedure's own text is passed through as the message, and "202"
                        // flags a failure on the database side. The cursor is not read in this
                        // branch.
                        errorModelcs.Status_Message = ErrMessage;
                        errorModelcs.Status_Code = "202";
                        sRS_LorryDetailDataList.Error = errorModelcs;
                    }
                    return sRS_LorryDetailDataList;
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged, so the caller gets the original exception and
                // stack trace, for example a connection failure or a parameter mismatch with the
                // procedure.
                throw;
            }
        }
        /// <summary>
        /// Loads pickup-sheet data for one lorry at the login branch from GET_PKUPSHET: two scalar
        /// outputs (PKPS_NO and V_KM) and three cursors (lorry, popup and history). Unlike the
        /// other read methods, an empty cursor does not switch the code to "201". Only a non-null
        /// ERRMSG produces "202".
        /// </summary>
        public SRS_JOB_CARD_CREATIONDataVM.SRS_PickupSheetDataList GetSRSJobCardPickupSheetDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_PickupSheetRequestVM sRS_PickupSheetRequestVM)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRS_PickupSheetDataList sRS_PickupSheetDataList = new SRS_PickupSheetDataList();
                List<SRS_PickupSheetLorryData> sRS_PickupSheetLorryData_s = null;
                List<SRS_PickupSheetPopupData> sRS_PickupSheetPopupData_s = null;
                List<SRS_PickupSheetHistoryData> sRS_PickupSheetHistoryData_s = null;
                var Oparam = new OracleDynamicParameters();
                {
                    Oparam.Add(":LGNBRN", sRS_PickupSheetRequestVM.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":LRYNO", sRS_PickupSheetRequestVM.LRYNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                    // PKPS_NO is a pure output here, with a 100-character buffer.
                    // SaveSRSJobCardDetail binds the same name as InputOutput.
                    Oparam.Add(":PKPS_NO", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 100);
                    Oparam.Add(":V_KM", dbType: OracleMappingType.Int32, direction: ParameterDirection.Output);
                    // The three cursors have to stay in this order. The Read calls below consume
                    // result sets by position, so reordering either side would map the rows of one
                    // cursor onto another cursor's type.
                    Oparam.Add(":LRY_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    Oparam.Add(":POPUP_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    Oparam.Add(":HIST_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    Oparam.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);

                    string insertSync_SP = "CP_SRS_JOB_CARD_CREATION.GET_PKUPSHET";
                    var multi = DbConnection.QueryMultiple(insertSync_SP, Oparam, commandType: CommandType.StoredProcedure);
                    // Both scalar outputs are captured before the ERRMSG check, but they are
                    // copied into the response only on the success path.
                    var varPKPS_NO = Oparam.Get<string>("@PKPS_NO");
                    var varV_KM = Oparam.Get<int>("@V_KM");
                    var ErrMessage = Oparam.Get<string>("@ERRMSG");

                    if (ErrMessage == null)
                    {
                        // Each Read moves to the next result set, so the order here must be
                        // LRY_CUR, then POPUP_CUR, then HIST_CUR, matching the parameter list.
                        sRS_PickupSheetLorryData_s = multi.Read<SRS_PickupSheetLorryData>().ToList();
                        sRS_PickupSheetPopupData_s = multi.Read<SRS_PickupSheetPopupData>().ToList();
                        sRS_PickupSheetHistoryData_s = multi.Read<SRS_PickupSheetHistoryData>().ToList();
                        // Left-pads the sheet number to six characters with zeros: "42" becomes
                        // "000042". PadLeft never truncates, so "1234567" stays as it is.
                        sRS_PickupSheetDataList.PKPS_NO = varPKPS_NO.ToString().PadLeft(6, '0');
                        sRS_PickupSheetDataList.V_KM = varV_KM;
                        // All three emptiness checks write into the same errorModelcs, so the last
                        // one to fire decides the message. If the lorry and history cursors are
                        // both empty, the message is "No Data Found For History". The code stays
                        // "200" in every case, so only the message shows that a cursor was empty.
                        if (sRS_PickupSheetLorryData_s.Count == 0)
                        {
                            errorModelcs.Status_Message = "No Data Found For Lorry";
                            errorModelcs.Status_Code = "200";
                            sRS_PickupSheetDataList.Error = errorModelcs;
                        }
                        else
                        {
                            // Error is assigned on this path only when some cursor is empty. If
                            // all three cursors have rows, the response carries data and no status
                            // object.
                            sRS_PickupSheetDataList.sRS_PickupSheetLorryDatas = sRS_PickupSheetLorryData_s;
                        }
                        if (sRS_PickupSheetPopupData_s.Count == 0)
                        {
                            errorModelcs.Status_Message = "No Data Found For Popup";
                            errorModelcs.Status_Code = "200";
                            sRS_PickupSheetDataList.Error = errorModelcs;
                        }
                        else
                        {
                            sRS_PickupSheetDataList.sRS_PickupSheetPopupDatas = sRS_PickupSheetPopupData_s;
                        }
                        if (sRS_PickupSheetHistoryData_s.Count == 0)
                        {
                            errorModelcs.Status_Message = "No Data Found For History";
                            errorModelcs.Status_Code = "200";
                            sRS_PickupSheetDataList.Error = errorModelcs;
                        }
                        else
                        {
                            sRS_PickupSheetDataList.sRS_PickupSheetHistoryDatas = sRS_PickupSheetHistoryData_s;
                        }
                    }
                    else
                    {
                        // On a procedure message the cursors are not read and PKPS_NO and V_KM
                        // stay unset, so only Error is filled in.
                        errorModelcs.Status_Message = ErrMessage;
                        errorModelcs.Status_Code = "202";
                        sRS_PickupSheetDataList.Error = errorModelcs;
                    }
                    return sRS_PickupSheetDataList;
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged to keep its original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Lists groups for a type and vehicle number from SRS_GROUP. The mapping is the same as in
        /// the lorry lookup: "200" with rows, "201" for none and "202" for a procedure message.
        /// </summary>
        public SRS_JOB_CARD_CREATIONDataVM.SRS_GroupDataList GetSRSJobCardSRS_GroupDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_GroupRequestVM sRS_GroupRequestVM)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRS_GroupDataList sRS_GroupDataList = new SRS_GroupDataList();
                List<SRS_GroupData> sRS_GroupDatas = null;
                var Oparam = new OracleDynamicParameters();
                {
                    // TYP and VEHNO are both bound as Varchar2 inputs. Their names must match the
                    // procedure's formal parameters.
                    Oparam.Add(":TYP", sRS_GroupRequestVM.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":VEHNO", sRS_GroupRequestVM.VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":GRP_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    Oparam.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                    string insertSync_SP = "CP_SRS_JOB_CARD_CREATION.SRS_GROUP";
                    // The single GRP_CUR cursor becomes the reader's only result set.
                    var multi = DbConnection.QueryMultiple(insertSync_SP, Oparam, commandType: CommandType.StoredProcedure);
                    var ErrMessage = Oparam.Get<string>("@ERRMSG");
                    if (ErrMessage == null)
                    {
                        sRS_GroupDatas = multi.Read<SRS_GroupData>().ToList();
                        if (sRS_GroupDatas.Count == 0)
                        {
                            errorModelcs.Status_Message = "No Data Found";
                            errorModelcs.Status_Code = "201";
                            sRS_GroupDataList.Error = errorModelcs;
                        }
                        else
                        {
                            errorModelcs.Status_Message = "SUCCESS";
                            errorModelcs.Status_Code = "200";
                            sRS_GroupDataList.Error = errorModelcs;
                            // The list is attached only when it has rows. On the "201" path
                            // sRS_GroupDatas stays unassigned.
                            sRS_GroupDataList.sRS_GroupDatas = sRS_GroupDatas;
                        }

                    }
                    else
                    {
                        // ERRMSG text passes through unchanged with "202".
                        errorModelcs.Status_Message = ErrMessage;
                        errorModelcs.Status_Code = "202";
                        sRS_GroupDataList.Error = errorModelcs;
                    }
                    return sRS_GroupDataList;
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged.
                throw;
            }
        }
        /// <summary>
        /// Lists items for a type and group code (GRPCD) from SRS_ITEM, with the same three-way
        /// status mapping as the other single-cursor reads.
        /// </summary>
        public SRS_JOB_CARD_CREATIONDataVM.SRS_ITEMDataList GetSRSJobCardSRS_ITEMDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_ITEMRequestVM sRS_ITEMRequestVM)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRS_ITEMDataList sRS_ITEMDataList = new SRS_ITEMDataList();
                List<SRS_ITEMData> sRS_ITEMDatas = null;
                var Oparam = new OracleDynamicParameters();
                {
                    Oparam.Add(":TYP", sRS_ITEMRequestVM.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":GRPCD", sRS_ITEMRequestVM.GRPCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":ITM_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    Oparam.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);
                    string insertSync_SP = "CP_SRS_JOB_CARD_CREATION.SRS_ITEM";
                    // ITM_CUR is the only cursor, so a single Read consumes all the output.
                    var multi = DbConnection.QueryMultiple(insertSync_SP, Oparam, commandType: CommandType.StoredProcedure);
                    var ErrMessage = Oparam.Get<string>("@ERRMSG");
                    if (ErrMessage == null)
                    {
                        sRS_ITEMDatas = multi.Read<SRS_ITEMData>().ToList();
                        if (sRS_ITEMDatas.Count == 0)
                        {
                            errorModelcs.Status_Message = "No Data Found";
                            errorModelcs.Status_Code = "201";
                            sRS_ITEMDataList.Error = errorModelcs;
                        }
                        else
                        {
                            errorModelcs.Status_Message = "SUCCESS";
                            errorModelcs.Status_Code = "200";
                            sRS_ITEMDataList.Error = errorModelcs;
                            // Items are attached only on the "200" path.
                            sRS_ITEMDataList.sRS_ITEMDatas = sRS_ITEMDatas;
                        }

                    }
                    else
                    {
                        errorModelcs.Status_Message = ErrMessage;
                        errorModelcs.Status_Code = "202";
                        sRS_ITEMDataList.Error = errorModelcs;
                    }
                    return sRS_ITEMDataList;
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged.
                throw;
            }
        }
        /// <summary>
        /// Fetches rate rows for a type and item code (ITMCD) from GET_RATE. It returns a list even
        /// though a caller may expect a single rate, so the caller decides which row to use.
        /// </summary>
        public SRS_JOB_CARD_CREATIONDataVM.SRS_GET_RATEDataList GetSRSJobCardSRS_RATEDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_GET_RATERequestVM sRS_GET_RATERequestVM)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRS_GET_RATEDataList sRS_GET_RATEDataList = new SRS_GET_RATEDataList();
                List<SRS_GET_RATEData> sRS_GET_RATEDatas = null;
                var Oparam = new OracleDynamicParameters();
                {
                    Oparam.Add(":TYP", sRS_GET_RATERequestVM.TYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":ITMCD", sRS_GET_RATERequestVM.ITMCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":RT_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    Oparam.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                    string insertSync_SP = "CP_SRS_JOB_CARD_CREATION.GET_RATE";
                    // RT_CUR is the only result set, read once on success.
                    var multi = DbConnection.QueryMultiple(insertSync_SP, Oparam, commandType: CommandType.StoredProcedure);
                    var ErrMessage = Oparam.Get<string>("@ERRMSG");
                    if (ErrMessage == null)
                    {
                        sRS_GET_RATEDatas = multi.Read<SRS_GET_RATEData>().ToList();
                        if (sRS_GET_RATEDatas.Count == 0)
                        {
                            errorModelcs.Status_Message = "No Data Found";
                            errorModelcs.Status_Code = "201";
                            sRS_GET_RATEDataList.Error = errorModelcs;
                        }
                        else
                        {
                            errorModelcs.Status_Message = "SUCCESS";
                            errorModelcs.Status_Code = "200";
                            sRS_GET_RATEDataList.Error = errorModelcs;
                            // Rows are attached only when at least one came back.
                            sRS_GET_RATEDataList.sRS_GET_RATEDatas = sRS_GET_RATEDatas;
                        }

                    }
                    else
                    {
                        errorModelcs.Status_Message = ErrMessage;
                        errorModelcs.Status_Code = "202";
                        sRS_GET_RATEDataList.Error = errorModelcs;
                    }
                    return sRS_GET_RATEDataList;
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged.
                throw;
            }
        }
        /// <summary>
        /// Saves a job card through SRS_SAVE. Header fields go as scalar parameters. Each line item
        /// in sRS_JOB_CARD_ArrSaveRequestVMs is split column by column into parallel arrays, so
        /// index i of every array describes item i. Returns the PKPS_NO handed back by the
        /// procedure and a status chosen from the ERRMSG text.
        /// </summary>
        public SRS_JOB_CARD_CREATIONDataVM.SRS_JOB_CARD_SaveData SaveSRSJobCardDetail(SRS_JOB_CARD_CREATIONRequestVM.SRS_JOB_CARD_SaveRequestVM sRS_JOB_CARD_SaveRequestVM)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                SRS_JOB_CARD_CREATIONDataVM.SRS_JOB_CARD_SaveData sRS_JOB_CARD_SaveData = new SRS_JOB_CARD_CREATIONDataVM.SRS_JOB_CARD_SaveData();
                var Oparam = new OracleDynamicParameters();
                // All fourteen arrays start as null and stay null when there are no line items.
                // They are then passed to Add as null values.
                string[] ArrJOBGRP_Val = null;
                string[] ArrITMCD_Val = null;
                string[] ArrITMDES_Val = null;
                string[] ArrSTDATE_Val = null;
                string[] ArrSTTIME_Val = null;
                double[] ArrESTAMT_Val = null;
                double[] ArrPROPAMT_Val = null;
                string[] ArrESTTIME_Val = null;
                int[] ArrSRNO_Val = null;
                double[] ArrQTY_Val = null;
                double[] ArrRATEVAL_Val = null;
                double[] ArrREVRATE_Val = null;
                double[] ArrLABRATE_Val = null;
                double[] ArrGST_Val = null;
                // Handles both a missing list and an empty list by skipping the projection.
                if (sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs != null && sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Count > 0)
                {
                    // Each Select walks the same list in the same order. With two items A and B,
                    // every array is [A.x, B.x], so the columns stay aligned. Adding a column
                    // means adding a projection here and a matching Add below.
                    ArrJOBGRP_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.JOBGRP).ToArray();
                    ArrITMCD_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.ITMCD).ToArray();
                    ArrITMDES_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.ITMDES).ToArray();
                    ArrSTDATE_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.STDATE).ToArray();
                    ArrSTTIME_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.STTIME).ToArray();
                    ArrESTAMT_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.ESTAMT).ToArray();
                    ArrPROPAMT_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.PROPAMT).ToArray();
                    ArrESTTIME_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.ESTTIME).ToArray();
                    ArrSRNO_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.SRNO).ToArray();
                    ArrQTY_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.QTY).ToArray();
                    ArrRATEVAL_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.RATEVAL).ToArray();
                    ArrREVRATE_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.REVRATE).ToArray();
                    ArrLABRATE_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.LABRATE).ToArray();
                    ArrGST_Val = sRS_JOB_CARD_SaveRequestVM.sRS_JOB_CARD_ArrSaveRequestVMs.Select(s => s.GST).ToArray();
                } 
                Oparam.Add(":LGNBRN", sRS_JOB_CARD_SaveRequestVM.LGNBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                Oparam.Add(":LRYNO", sRS_JOB_CARD_SaveRequestVM.LRYNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                Oparam.Add(":DIV", sRS_JOB_CARD_SaveRequestVM.DIV, OracleMappingType.Int32, ParameterDirection.Input);
                // PKPS_NO is InputOutput with a 100-character buffer. The request's value goes in,
                // and whatever the procedure leaves in the parameter is returned as the saved
                // sheet number.
                Oparam.Add(":PKPS_NO", sRS_JOB_CARD_SaveRequestVM.PKPS_NO, OracleMappingType.Varchar2, ParameterDirection.InputOutput,100);
                Oparam.Add(":JOBDT", sRS_JOB_CARD_SaveRequestVM.JOBDT, OracleMappingType.Varchar2, ParameterDirection.Input);
                Oparam.Add(":DRVRNM", sRS_JOB_CARD_SaveRequestVM.DRVRNM, OracleMappingType.Varchar2, ParameterDirection.Input);
                Oparam.Add(":VMAKE", sRS_JOB_CARD_SaveRequestVM.VMAKE, OracleMappingType.Varchar2, ParameterDirection.Input);
                Oparam.Add(":VCHASNO", sRS_JOB_CARD_SaveRequestVM.VCHASNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                Oparam.Add(":VENGNO", sRS_JOB_CARD_SaveRequestVM.VENGNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                // VKM and DIV are bound as Int32, while the other header fields go as Varchar2,
                // including JOBDT, which is passed as text.
                Oparam.Add(":VKM", sRS_JOB_CARD_SaveRequestVM.VKM, OracleMappingType.Int32, ParameterDirection.Input);
                Oparam.Add(":USER", sRS_JOB_CARD_SaveRequestVM.USER, OracleMappingType.Varchar2, ParameterDirection.Input);              
                Oparam.Add(":VTYPE", sRS_JOB_CARD_SaveRequestVM.VTYPE, OracleMappingType.Varchar2, ParameterDirection.Input);
                Oparam.Add(":SUPCODE", sRS_JOB_CARD_SaveRequestVM.SUPCODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                Oparam.Add(":SUPNAME", sRS_JOB_CARD_SaveRequestVM.SUPNAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                Oparam.Add(":JOBTYP", sRS_JOB_CARD_SaveRequestVM.JOBTYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                // PLSQLAssociativeArray binds each C# array as a PL/SQL index-by table, so the
                // procedure receives one table per column.
                Oparam.Add(":JOBGRP", ArrJOBGRP_Val, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":ITMCD", ArrITMCD_Val, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":ITMDES", ArrITMDES_Val, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":STDATE", ArrSTDATE_Val, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":STTIME", ArrSTTIME_Val, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":ESTAMT", ArrESTAMT_Val, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":PROPAMT", ArrPROPAMT_Val, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":ESTTIME", ArrESTTIME_Val, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":SRNO", ArrSRNO_Val, OracleMappingType.Int32, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":QTY", ArrQTY_Val, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":RATEVAL", ArrRATEVAL_Val, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":REVRATE", ArrREVRATE_Val, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":LABRATE", ArrLABRATE_Val, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":GST", ArrGST_Val, OracleMappingType.Double, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // ERRMSG is the only channel for the outcome. The status below comes entirely from
                // its text.
                Oparam.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);

                string insertSync_SP = "CP_SRS_JOB_CARD_CREATION.SRS_SAVE";
                // The procedure opens no cursor. QueryMultiple only runs it, and the returned
                // reader is never read.
                var multi = DbConnection.QueryMultiple(insertSync_SP, Oparam, commandType: CommandType.StoredProcedure);
                var ErrMessage = Oparam.Get<string>("@ERRMSG");
                // Read after execution, so this holds the procedure's value. It can differ from
                // the PKPS_NO that was sent in.
                var varBSNO = Oparam.Get<string>("@PKPS_NO");
                sRS_JOB_CARD_SaveData.PKPS_NO = varBSNO;
                // Success is decided by a case-sensitive ordinal substring test. "RECORD SAVED
                // SUCCESSFULLY" gives "200", while "record saved" or any other text gives "202".
                if (!ErrMessage.Contains("RECORD SAVED"))
                {
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    errorModelcs.Status_Code = "200";
                }
                // The procedure's message is returned as it is in both outcomes, so the caller can
                // show it whatever the code.
                errorModelcs.Status_Message = ErrMessage.ToString();
                sRS_JOB_CARD_SaveData.Error = errorModelcs;
                return sRS_JOB_CARD_SaveData;
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged.
                throw;
            }
        }
        /// <summary>
        /// Lists lorries for a branch and division from JOBFINL_GETLRY, using the usual
        /// "200"/"201"/"202" mapping. DIVCD is bound as Varchar2 here, whereas the save binds DIV
        /// as Int32.
        /// </summary>
        public SRS_JOB_CARD_CREATIONDataVM.JFLLorryDataList ShowJFLSRSLorryDetail(SRS_JOB_CARD_CREATIONRequestVM.JFLLoryy jFLLoryy)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                JFLLorryDataList jFLLorryDataList = new JFLLorryDataList();
                List<JFLLorryData> jFLLorryDatas = null;
                var Oparam = new OracleDynamicParameters();
                {
                    Oparam.Add(":BRNCD", jFLLoryy.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":DIVCD", jFLLoryy.DIVCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":LRY_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    Oparam.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);
                    string insertSync_SP = "CP_SRS_JOB_CARD_CREATION.JOBFINL_GETLRY";
                    // LRY_CUR is the only cursor, read once when ERRMSG is null.
                    var multi = DbConnection.QueryMultiple(insertSync_SP, Oparam, commandType: CommandType.StoredProcedure);
                    var ErrMessage = Oparam.Get<string>("@ERRMSG");
                    if (ErrMessage == null)
                    {
                        jFLLorryDatas = multi.Read<JFLLorryData>().ToList();
                        if (jFLLorryDatas.Count == 0)
                        {
                            errorModelcs.Status_Message = "No Data Found";
                            errorModelcs.Status_Code = "201";
                            jFLLorryDataList.Error = errorModelcs;
                        }
                        else
                        {
                            errorModelcs.Status_Message = "SUCCESS";
                            errorModelcs.Status_Code = "200";
                            jFLLorryDataList.Error = errorModelcs;
                            // Lorries are attached only on the "200" path.
                            jFLLorryDataList.jFLLorryDatas = jFLLorryDatas;
                        }

                    }
                    else
                    {
                        errorModelcs.Status_Message = ErrMessage;
                        errorModelcs.Status_Code = "202";
                        jFLLorryDataList.Error = errorModelcs;
                    }
                    return jFLLorryDataList;
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged.
                throw;
            }
        }
        /// <summary>
        /// Loads detail rows for one lorry at a branch from JOBFINL_SHOWDTL, with the same status
        /// mapping as the other single-cursor reads.
        /// </summary>
        public SRS_JOB_CARD_CREATIONDataVM.JFLShowDataList ShowJFLSRSDataDetail(SRS_JOB_CARD_CREATIONRequestVM.JFLShow jFLShow)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                JFLShowDataList jFLShowDataList = new JFLShowDataList();
                List<JFLShowData> jFLShowDatas = null;
                var Oparam = new OracleDynamicParameters();
                {
                    Oparam.Add(":BRNCD", jFLShow.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":LRYNO", jFLShow.LRYNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                    Oparam.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                    Oparam.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);
                    string insertSync_SP = "CP_SRS_JOB_CARD_CREATION.JOBFINL_SHOWDTL";
                    // DTL_CUR is the only result set.
                    var multi = DbConnection.QueryMultiple(insertSync_SP, Oparam, commandType: CommandType.StoredProcedure);
                    var ErrMessage = Oparam.Get<string>("@ERRMSG");
                    if (ErrMessage == null)
                    {
                        jFLShowDatas = multi.Read<JFLShowData>().ToList();
                        if (jFLShowDatas.Count == 0)
                        {
                            errorModelcs.Status_Message = "No Data Found";
                            errorModelcs.Status_Code = "201";
                            jFLShowDataList.Error = errorModelcs;
                        }
                        else
                        {
                            errorModelcs.Status_Message = "SUCCESS";
                            errorModelcs.Status_Code = "200";
                            jFLShowDataList.Error = errorModelcs;
                            // Detail rows are attached only when the cursor returned some.
                            jFLShowDataList.jFLShowDatas = jFLShowDatas;
                        }

                    }
                    else
                    {
                        errorModelcs.Status_Message = ErrMessage;
                        errorModelcs.Status_Code = "202";
                        jFLShowDataList.Error = errorModelcs;
                    }
                    return jFLShowDataList;
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged.
                throw;
            }
        }
        /// <summary>
        /// Submits several job cards in one call to JOBFINL_BTNSUBMIT. The JOBBRN, JOBCD and JOBDT
        /// values of each entry in jFLSubmits go as three parallel arrays, and index i of each
        /// array refers to the same job. Only the status object is returned.
        /// </summary>
        public ErrorModelcs SaveJFLSRSData(SRS_JOB_CARD_CREATIONRequestVM.JFLSubmitList jFLSubmitList)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                string[] ArrJOBBRN_Val = null;
                string[] ArrJOBCD_Val = null;
                string[] ArrJOBDT_Val = null;

                // Handles a missing or empty jFLSubmits list by leaving all three arrays null.
                // They are still passed to Add.
                if (jFLSubmitList.jFLSubmits != null && jFLSubmitList.jFLSubmits.Count > 0)
                {
                    // The three projections share the list order, so entry k's branch, code and
                    // date line up at index k. Two entries give arrays of length two.
                    ArrJOBBRN_Val = jFLSubmitList.jFLSubmits.Select(s => s.JOBBRN).ToArray();
                    ArrJOBCD_Val = jFLSubmitList.jFLSubmits.Select(s => s.JOBCD).ToArray();
                    ArrJOBDT_Val = jFLSubmitList.jFLSubmits.Select(s => s.JOBDT).ToArray();
                }
                var Oparam = new OracleDynamicParameters();
                Oparam.Add(":JOBBRN", ArrJOBBRN_Val, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":JOBCD", ArrJOBCD_Val, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":JOBDT", ArrJOBDT_Val, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                Oparam.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, size: 500, direction: ParameterDirection.Output);
                string insertSync_SP = "CP_SRS_JOB_CARD_CREATION.JOBFINL_BTNSUBMIT";
                // The procedure returns no cursor, and QueryMultiple only executes it.
                var multi = DbConnection.QueryMultiple(insertSync_SP, Oparam, commandType: CommandType.StoredProcedure);
                var ErrMessage = Oparam.Get<string>("@ERRMSG");
                // The test looks for the exact phrase, including the space and the exclamation
                // mark. "3 Job Cards Submitted Successfully !" gives "200", while "Submitted
                // Successfully!" without the space gives "202".
                if (!ErrMessage.Contains("Submitted Successfully !"))
                {
                    errorModelcs.Status_Code = "202";
                }
                else
                {
                    errorModelcs.Status_Code = "200";
                }
                // The procedure text is passed back unchanged whatever the code.
                errorModelcs.Status_Message = ErrMessage.ToString();
                return errorModelcs;
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged so the caller sees the original error.
                throw;
            }
        }
    }
}
