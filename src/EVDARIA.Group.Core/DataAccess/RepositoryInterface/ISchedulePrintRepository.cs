/*
 * Contract for schedule and voucher printing plus the ITC register. Six of its nine calls return
 * the shared SchedulePrintResponseVM_List, each with its own request model. Voucher print and ITC
 * register reads use their own list types.
 */
using EVDARIA.Group.Common.RequestModel.VouchePrintRequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.VoucherPrintResponseVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISchedulePrintRepository
    {
        VoucherPrintResponseVM_List getVoucherPrint_GetData(VouchePrintRequestModel_GetVoudata inputParameter);
        /// <summary>
        /// Processing the ITC register returns only an ErrorModelcs status, and its rows are read
        /// separately through getItc_Registet_GetData.
        /// </summary>
        ErrorModelcs getItc_Register_dataprocess(Itc_Register_dataprocess inputParameter);
        ItcRegisterResponseVM_List getItc_Registet_GetData(Schedule_print_getData inputParameter);
        SchedulePrintResponseVM_List getSchedulePrint_GetPageload(Schedule_print_pageload inputParameter);
        SchedulePrintResponseVM_List getSchedulePrint_GetAcenter(Schedule_print_acenter inputParameter);
        SchedulePrintResponseVM_List getSchedulePrint_GetBrnData(Schedule_print_brndata inputParameter);
        SchedulePrintResponseVM_List getSchedulePrint_GetExcel(Schedule_print_excel inputParameter);
        /// <summary>
        /// Both Excel exports accept Schedule_print_excel, so one request object can drive either
        /// the plain export or the account export.
        /// </summary>
        SchedulePrintResponseVM_List getSchedulePrint_GetAccountExcel(Schedule_print_excel inputParameter);
        SchedulePrintResponseVM_List getSchedulePrint_GetGstin(Schedule_print_gstin inputParameter);
    }
}
