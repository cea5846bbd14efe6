/*
 * Defines rows for three result sets: VoucherPrint_Getdata, ItcRegister_Getdata, and seven
 * SchedulePrint row types that share one list class. Each list class pairs an ErrorModelcs with
 * its rows, and no list is created by default.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.VoucherPrintResponseVM
{
    public class VoucherPrint_Getdata
    {
        public string VOUNO { get; set; }
        public string VOUDT { get; set; }
    }

    public class VoucherPrintResponseVM_List
    {
        public ErrorModelcs Error { get; set; }
        public List<VoucherPrint_Getdata> VoucherPrint_Getdatalist { get; set; }
    }

    public class ItcRegister_Getdata
    {
        public string INVNO { get; set; }
        public string INVDT { get; set; }
    }

    public class ItcRegisterResponseVM_List
    {
        public ErrorModelcs Error { get; set; }
        public List<ItcRegister_Getdata> ItcRegister_Getdatalist { get; set; }
    }

    public class SchedulePrint_pageload
    {
        public string RGNCD { get; set; }
        public string RGNNM { get; set; }
    }

    /// <summary>
    /// Has the same two properties as SchedulePrint_accenter, but the two are distinct types. A
    /// list of one therefore cannot be assigned to the property holding the other.
    /// </summary>
    public class SchedulePrint_pageload_ac
    {
        public string ACNTRCD { get; set; }
        public string ACNTRNM { get; set; }
    }

    public class SchedulePrint_accenter
    {
        public string ACNTRCD { get; set; }
        public string ACNTRNM { get; set; }
    }

    public class SchedulePrint_brndata
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    /// <summary>
    /// Like SchedulePrint_accountexcel with a GSTIN string added. Note that SchedulePrint_gstin
    /// spells its field GSTINNO instead.
    /// </summary>
    public class SchedulePrint_excel
    {
        public string RGNCD { get; set; }
        public string ACNTRCD { get; set; }
        public string GSTIN { get; set; }
    }

    public class SchedulePrint_accountexcel
    {
        public string RGNCD { get; set; }
        public string ACNTRCD { get; set; }
    }

    public class SchedulePrint_gstin
    {
        public string BRNCD { get; set; }
        public string GSTINNO { get; set; }
    }

    /// <summary>
    /// Has one list property per SchedulePrint row type, so one instance can carry any subset of
    /// them. The unused lists stay null.
    /// </summary>
    public class SchedulePrintResponseVM_List
    {
        public ErrorModelcs Error { get; set; }
        public List<SchedulePrint_pageload> SchedulePrint_pageloadlist { get; set; }
        public List<SchedulePrint_pageload_ac> SchedulePrint_pageload_aclist { get; set; }
        public List<SchedulePrint_accenter> SchedulePrint_accenterlist { get; set; }
        public List<SchedulePrint_brndata> SchedulePrint_brndatalist { get; set; }
        public List<SchedulePrint_excel> SchedulePrint_excellist { get; set; }
        public List<SchedulePrint_accountexcel> SchedulePrint_accountexcellist { get; set; }
        public List<SchedulePrint_gstin> SchedulePrint_gstinlist { get; set; }
    }
}
