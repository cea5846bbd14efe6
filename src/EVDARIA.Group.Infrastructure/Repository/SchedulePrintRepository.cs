/*
 * Calls Oracle stored procedures for voucher printing, an ITC register and schedule printing, and
 * turns their ref-cursor results into response view models. Every method follows the same pattern.
 * It binds request fields as input parameters, adds one or more ref-cursor outputs and an ERRMSG
 * varchar output, and runs the procedure through Dapper's QueryMultiple on the inherited
 * DbConnection. A non-null ERRMSG is copied into an ErrorModelcs and attached instead of any rows;
 * otherwise each cursor is read in declaration order into a typed list. The methods share no state
 * apart from that connection, and this class enforces no order of calls between them.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using EVDARIA.Group.Common.RequestModel.VouchePrintRequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VoucherPrintResponseVM;
using System.Data;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Gets DbConnection from BaseRepository&lt;ErrorModelcs&gt; and implements
    /// ISchedulePrintRepository. Each method builds its own parameters and response, so separate
    /// calls do not affect one another through fields of this class.
    /// </summary>
    public class SchedulePrintRepository : BaseRepository<ErrorModelcs>, ISchedulePrintRepository
    {
        /// <summary>
        /// Fetches voucher rows from CP_VOUCHER_PRINT.VOU_DATA for a year, branch, voucher type,
        /// date range and approval flag. The response carries either Error or
        /// VoucherPrint_Getdatalist, depending on ERRMSG; this method never sets both.
        /// </summary>
        public VoucherPrintResponseVM_List getVoucherPrint_GetData(VouchePrintRequestModel_GetVoudata inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                VoucherPrintResponseVM_List userlist = new VoucherPrintResponseVM_List();
                List<VoucherPrint_Getdata> _VoucherPrint_Getdata = null;
                var parameters = new OracleDynamicParameters();
                // ACYRCD is bound as Int32 here, while the schedule methods bind their ACYRCD as
                // Varchar2, so the two request models do not type this value the same way.
                parameters.Add(":ACYRCD", inputParameter.ACYRCD, OracleMappingType.Int32, ParameterDirection.Input);
                parameters.Add(":BRNCD", inputParameter.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":VOUTYP", inputParameter.VOUTYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                // FDATE and TDATE are sent as Varchar2 strings with no conversion here, so their
                // format is whatever the procedure parses.
                parameters.Add(":FDATE", inputParameter.FDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", inputParameter.TDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":APPFLG", inputParameter.APPFLG, OracleMappingType.Varchar2, ParameterDirection.Input);
                // A ref-cursor output starts with a null value; the procedure opens it, and its
                // rows become the result set read later from dataQuery.
                parameters.Add(":VOU_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The 500 sets the size of the output buffer that receives the procedure's message
                // text.
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // The two null arguments are the transaction and the command timeout. The call
                // therefore runs outside any transaction and uses the connection's default
                // timeout.
                var dataQuery = DbConnection.QueryMultiple("CP_VOUCHER_PRINT.VOU_DATA", parameters, null, null, CommandType.StoredProcedure);
                var ErrMsg = parameters.Get<string>("@ERRMSG");
                // Any non-null message counts as failure and stops the rows from being read, so
                // the procedure must leave ERRMSG null when it succeeds.
                if (ErrMsg != null)
                {
                    err.Status_Message = ErrMsg;
                    userlist.Error = err;
                }
                else
                {
                    // ToList pulls every row into memory; an empty cursor gives an empty list
                    // rather than null.
                    _VoucherPrint_Getdata = dataQuery.Read<VoucherPrint_Getdata>().ToList();
                    userlist.VoucherPrint_Getdatalist = _VoucherPrint_Getdata;
                }
                // On the error path VoucherPrint_Getdatalist is never assigned by this method, so
                // callers need to check Error before using the list.
                return userlist;
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace. Driver or mapping exceptions
                // therefore reach the caller unchanged; they never become an Error on the
                // response, which only carries ERRMSG text.
                throw;
            }
        }
        /// <summary>
        /// Runs CP_ITC_REGISTER.BTNPROCESS for the given RDRRCM, year code and date range, and
        /// returns only an error model. No cursor is declared, so dataQuery is never read. When
        /// ERRMSG is null, the returned ErrorModelcs has no Status_Message assigned by this method.
        /// </summary>
        public ErrorModelcs getItc_Register_dataprocess(Itc_Register_dataprocess inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                var parameters = new OracleDynamicParameters();
                parameters.Add(":RDRRCM", inputParameter.RDRRCM, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Unlike ACYRCD in the voucher method, YEARCODE goes as Varchar2, so any numeric
                // year is passed as text.
                parameters.Add(":YEARCODE", inputParameter.YEARCODE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FDATE", inputParameter.FDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", inputParameter.TDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var dataQuery = DbConnection.QueryMultiple("CP_ITC_REGISTER.BTNPROCESS", parameters, null, null, CommandType.StoredProcedure);
                // The procedure signals failure only through this message. An empty result means
                // success, so callers must treat a Status_Message left unset as the success case.
                var ErrMsg = parameters.Get<string>("@ERRMSG");
                if (ErrMsg != null)
                {
                    err.Status_Message = ErrMsg;
                }
                return err;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Reads report rows from CP_ITC_REGISTER.BTNEXPORT. Only output parameters are bound, so
        /// no field of inputParameter reaches the procedure, and the rows do not vary with the
        /// request object.
        /// </summary>
        public ItcRegisterResponseVM_List getItc_Registet_GetData(Schedule_print_getData inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                ItcRegisterResponseVM_List userlist = new ItcRegisterResponseVM_List();
                List<ItcRegister_Getdata> _ItcRegister_Getdata = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // Nothing from the request is passed here, unlike in the other readers.
                var dataQuery = DbConnection.QueryMultiple("CP_ITC_REGISTER.BTNEXPORT", parameters, null, null, CommandType.StoredProcedure);
                var ErrMsg = parameters.Get<string>("@ERRMSG");
                if (ErrMsg != null)
                {
                    err.Status_Message = ErrMsg;
                    userlist.Error = err;
                }
                else
                {
                    _ItcRegister_Getdata = dataQuery.Read<ItcRegister_Getdata>().ToList();
                    userlist.ItcRegister_Getdatalist = _ItcRegister_Getdata;
                }
                return userlist;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads two lookup lists for the schedule print page from cp_schedule_print.PAGELOAD,
        /// filtered by branch type and division. Both lists are placed on one
        /// SchedulePrintResponseVM_List.
        /// </summary>
        public SchedulePrintResponseVM_List getSchedulePrint_GetPageload(Schedule_print_pageload inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                SchedulePrintResponseVM_List userlist = new SchedulePrintResponseVM_List();
                List<SchedulePrint_pageload> _SchedulePrint_pageload = null;
                List<SchedulePrint_pageload_ac> _SchedulePrint_pageload_ac = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":BRNTYP", inputParameter.BRNTYP, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.DIVCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // RGN_CUR is declared before AC_CUR, and the two Read calls below depend on that
                // order.
                parameters.Add(":RGN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":AC_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var dataQuery = DbConnection.QueryMultiple("cp_schedule_print.PAGELOAD", parameters, null, null, CommandType.StoredProcedure);
                var ErrMsg = parameters.Get<string>("@ERRMSG");
                if (ErrMsg != null)
                {
                    err.Status_Message = ErrMsg;
                    userlist.Error = err;
                }
                else
                {
                    // The grid reader returns cursors in sequence and only moves forward. The
                    // first Read maps RGN_CUR to SchedulePrint_pageload and the second maps AC_CUR
                    // to SchedulePrint_pageload_ac. Swapping either the declarations or the reads
                    // would map each cursor's columns onto the other type.
                    _SchedulePrint_pageload = dataQuery.Read<SchedulePrint_pageload>().ToList();
                    _SchedulePrint_pageload_ac = dataQuery.Read<SchedulePrint_pageload_ac>().ToList();
                    userlist.SchedulePrint_pageloadlist = _SchedulePrint_pageload;
                    userlist.SchedulePrint_pageload_aclist = _SchedulePrint_pageload_ac;
                }
                return userlist;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns account-center rows from cp_schedule_print.GET_ACNTR for a single region code.
        /// Only SchedulePrint_accenterlist is filled; this method leaves the other list properties
        /// of the shared response type unassigned.
        /// </summary>
        public SchedulePrintResponseVM_List getSchedulePrint_GetAcenter(Schedule_print_acenter inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                SchedulePrintResponseVM_List userlist = new SchedulePrintResponseVM_List();
                List<SchedulePrint_accenter> _SchedulePrint_accenter = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":RGNCD", inputParameter.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACCD_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var dataQuery = DbConnection.QueryMultiple("cp_schedule_print.GET_ACNTR", parameters, null, null, CommandType.StoredProcedure);
                var ErrMsg = parameters.Get<string>("@ERRMSG");
                if (ErrMsg != null)
                {
                    err.Status_Message = ErrMsg;
                    userlist.Error = err;
                }
                else
                {
                    _SchedulePrint_accenter = dataQuery.Read<SchedulePrint_accenter>().ToList();
                    userlist.SchedulePrint_accenterlist = _SchedulePrint_accenter;
                }
                return userlist;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns branch detail rows from cp_schedule_print.GET_BRNDTL for a division and region
        /// pair, filling only SchedulePrint_brndatalist.
        /// </summary>
        public SchedulePrintResponseVM_List getSchedulePrint_GetBrnData(Schedule_print_brndata inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                SchedulePrintResponseVM_List userlist = new SchedulePrintResponseVM_List();
                List<SchedulePrint_brndata> _SchedulePrint_brndata = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":DIVCD", inputParameter.DIVCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RGNCD", inputParameter.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BRN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // The procedure name uses lowercase for the package, like the other
                // cp_schedule_print calls; it is passed through unchanged as the command text.
                var dataQuery = DbConnection.QueryMultiple("cp_schedule_print.GET_BRNDTL", parameters, null, null, CommandType.StoredProcedure);
                var ErrMsg = parameters.Get<string>("@ERRMSG");
                if (ErrMsg != null)
                {
                    err.Status_Message = ErrMsg;
                    userlist.Error = err;
                }
                else
                {
                    _SchedulePrint_brndata = dataQuery.Read<SchedulePrint_brndata>().ToList();
                    userlist.SchedulePrint_brndatalist = _SchedulePrint_brndata;
                }
                return userlist;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the schedule report rows from cp_schedule_print.BTN_SCHEDULE_EXL. The filters are
        /// year, division, region, account center, GSTIN and a single to-date; no from-date is
        /// sent, unlike the voucher and ITC calls.
        /// </summary>
        public SchedulePrintResponseVM_List getSchedulePrint_GetExcel(Schedule_print_excel inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                SchedulePrintResponseVM_List userlist = new SchedulePrintResponseVM_List();
                List<SchedulePrint_excel> _SchedulePrint_excel = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":ACYRCD", inputParameter.ACYRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.DIVCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", inputParameter.TDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RGNCD", inputParameter.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTRCD", inputParameter.ACNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // GSTIN is bound here, but the sibling account method binds no GSTIN from the same
                // request type.
                parameters.Add(":GSTIN", inputParameter.GSTIN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var dataQuery = DbConnection.QueryMultiple("cp_schedule_print.BTN_SCHEDULE_EXL", parameters, null, null, CommandType.StoredProcedure);
                var ErrMsg = parameters.Get<string>("@ERRMSG");
                if (ErrMsg != null)
                {
                    err.Status_Message = ErrMsg;
                    userlist.Error = err;
                }
                else
                {
                    _SchedulePrint_excel = dataQuery.Read<SchedulePrint_excel>().ToList();
                    userlist.SchedulePrint_excellist = _SchedulePrint_excel;
                }
                return userlist;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Takes the same Schedule_print_excel request as getSchedulePrint_GetExcel but leaves its
        /// GSTIN field unbound. It calls BTN_ACCOUNTBRN_EXL and maps the rows to
        /// SchedulePrint_accountexcel. The two methods therefore differ in the procedure, the row
        /// type and the GSTIN filter.
        /// </summary>
        public SchedulePrintResponseVM_List getSchedulePrint_GetAccountExcel(Schedule_print_excel inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                SchedulePrintResponseVM_List userlist = new SchedulePrintResponseVM_List();
                List<SchedulePrint_accountexcel> _SchedulePrint_accountexcel = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":ACYRCD", inputParameter.ACYRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.DIVCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", inputParameter.TDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RGNCD", inputParameter.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTRCD", inputParameter.ACNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // If this procedure returns different columns than BTN_SCHEDULE_EXL, only
                // SchedulePrint_accountexcel needs to match them, because Dapper maps columns to
                // properties by name.
                var dataQuery = DbConnection.QueryMultiple("cp_schedule_print.BTN_ACCOUNTBRN_EXL", parameters, null, null, CommandType.StoredProcedure);
                var ErrMsg = parameters.Get<string>("@ERRMSG");
                if (ErrMsg != null)
                {
                    err.Status_Message = ErrMsg;
                    userlist.Error = err;
                }
                else
                {
                    _SchedulePrint_accountexcel = dataQuery.Read<SchedulePrint_accountexcel>().ToList();
                    userlist.SchedulePrint_accountexcellist = _SchedulePrint_accountexcel;
                }
                return userlist;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns rows from cp_schedule_print.BTN_GSTIN. Compared with the excel methods, it also
        /// sends BRNCD and sends the GSTIN value as GSTINNO from Schedule_print_gstin.
        /// </summary>
        public SchedulePrintResponseVM_List getSchedulePrint_GetGstin(Schedule_print_gstin inputParameter)
        {
            try
            {
                ErrorModelcs err = new ErrorModelcs();
                SchedulePrintResponseVM_List userlist = new SchedulePrintResponseVM_List();
                List<SchedulePrint_gstin> _SchedulePrint_gstin = null;
                var parameters = new OracleDynamicParameters();
                parameters.Add(":ACYRCD", inputParameter.ACYRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DIVCD", inputParameter.DIVCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BRNCD", inputParameter.BRNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", inputParameter.TDATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RGNCD", inputParameter.RGNCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":ACNTRCD", inputParameter.ACNTRCD, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The value comes from a field named GSTINNO, not GSTIN, so the excel request
                // model cannot be reused for this call without mapping.
                parameters.Add(":GSTINNO", inputParameter.GSTINNO, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":RPT_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var dataQuery = DbConnection.QueryMultiple("cp_schedule_print.BTN_GSTIN", parameters, null, null, CommandType.StoredProcedure);
                var ErrMsg = parameters.Get<string>("@ERRMSG");
                if (ErrMsg != null)
                {
                    err.Status_Message = ErrMsg;
                    userlist.Error = err;
                }
                else
                {
                    // As in the other readers, an empty cursor yields an empty
                    // SchedulePrint_gstinlist rather than an Error. Only ERRMSG separates failure
                    // from an empty result.
                    _SchedulePrint_gstin = dataQuery.Read<SchedulePrint_gstin>().ToList();
                    userlist.SchedulePrint_gstinlist = _SchedulePrint_gstin;
                }
                return userlist;
            }
            catch (Exception)
            {
                throw;
            }
        }







    }
}
