/*
 * Response shapes for bill submission lookups. Each wrapper pairs ErrorModelcs with lists of flat
 * string rows: branches, bills, customers, contact details, bills with branch, and ANXRNO/ANXRDT
 * pairs. Every list property stays null until it is assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillSubmisionResponseVM
{
    public class BillSubmisionResponseVM
    {
    }

    /// <summary>
    /// This is the only wrapper here with two lists, so one response can carry both branch rows and
    /// bill rows. Either list may be null on its own.
    /// </summary>
    public class BillSubmisionResponseVM_List
    {
        public ErrorModelcs Error { get; set; }
        public List<BillSubmision_GetBranchdata> BillSubmision_GetBranchdatalist { get; set; }
        public List<BillSubmision_GetBilldtldata1> BillSubmision_GetBilldtldata1list { get; set; }
    }

    public class BillSubmision_GetBranchdata
    {
        public string BRNCD { get; set; }
        public string BRNNM { get; set; }
    }

    public class BillSubmision_GetBilldtldata1
    {
        public string BILLNO { get; set; }
        public string BILLDT { get; set; }
    }

    /// <summary>
    /// Wraps the CUSTCD/CUSTNM rows of BillSubmision_GetCustDtldata.
    /// </summary>
    public class BillSubmisionResponseVM_GetCustDtldatalist
    {
        public ErrorModelcs Error { get; set; }
        public List<BillSubmision_GetCustDtldata> BillSubmision_GetCustDtldatalist { get; set; }
    }

    public class BillSubmision_GetCustDtldata
    {
        public string CUSTCD { get; set; }
        public string CUSTNM { get; set; }
    }

    /// <summary>
    /// The naming is reversed here: BillSubmision_GetCustCodeContactDtl is the wrapper and
    /// BillSubmision_GetCustcodeContactDtlList is the row type.
    /// </summary>
    public class BillSubmision_GetCustCodeContactDtl
    {
        public ErrorModelcs Error { get; set; }
        public List<BillSubmision_GetCustcodeContactDtlList> billSubmision_GetCustcodeContactDtlLists { get; set; }
    }

    /// <summary>
    /// SUBMITTO, EMAILID and CONTACTNO are all strings, so any format checks happen elsewhere.
    /// </summary>
    public class BillSubmision_GetCustcodeContactDtlList
    {
        public string SUBMITTO { get; set; }
        public string EMAILID { get; set; }
        public string CONTACTNO { get; set; }
    }

    public class BillSubmisionResponseVM_GetBillDtldatalist
    {
        public ErrorModelcs Error { get; set; }
        public List<BillSubmision_GetBillDtldata> BillSubmision_GetBillDtldatalist { get; set; }
    }

    /// <summary>
    /// Adds BRNCD to the BILLNO/BILLDT pair of BillSubmision_GetBilldtldata1, so the two row types
    /// are not interchangeable.
    /// </summary>
    public class BillSubmision_GetBillDtldata
    {
        public string BILLNO { get; set; }
        public string BILLDT { get; set; }
        public string BRNCD { get; set; }
    }

    /// <summary>
    /// Wraps ANXRNO/ANXRDT rows with ErrorModelcs.
    /// </summary>
    public class BillSubmisionResponseVM_ANXRDTLdatalist
    {
        public ErrorModelcs Error { get; set; }
        public List<BillSubmision_GET_ANXRDTLdata> BillSubmision_GET_ANXRDTLdatalist { get; set; }
    }

    public class BillSubmision_GET_ANXRDTLdata
    {
        public string ANXRNO { get; set; }
        public string ANXRDT { get; set; }
    }
}
