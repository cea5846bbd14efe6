/*
 * Defines seven holders: six of strings only, plus a save holder that also nests a list of
 * per-bill rows. BillSubmisionRequestModel_Save keeps its header strings and reqbilldatalist,
 * whose items are BillSubmisionRequestModel_SaveBill objects of three strings each. BILLSTN
 * appears in every holder except SaveBill, and nothing here links one holder's values to
 * another's.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.BillSubmisionRequestModel
{
    public class BillSubmisionRequestModel_GetBranch
    {
        public string STBILL { get; set; }
        public string DIVCD { get; set; }
        public string LGNBRN { get; set; }
        public string BILLSTN { get; set; }
    }

    public class BillSubmisionRequestModel_GetCustcode
    {
        public string BILLSTN { get; set; }
    }

    public class BillSubmisionRequestModel_GetCustcodeContactDtl
    {
        public string BILLSTN { get; set; }
        public string CUSTCD { get; set; }
    }

    public class BillSubmisionRequestModel_GetBilldtl
    {
        public string RBLTYP { get; set; }
        public string BILLSTN { get; set; }
        public string DIVCD { get; set; }
        public string CUSTCD { get; set; }
        /// <summary>
        /// Spelled ANNXRNO here but ANXRNO on BillSubmisionRequestModel_Save, so code that maps
        /// values by name has to pair the two by hand.
        /// </summary>
        public string ANNXRNO { get; set; }
    }

    public class BillSubmisionRequestModel_GET_ANXRDTL
    {
        public string BILLSTN { get; set; }
        public string CUSTCD { get; set; }
    }

    /// <summary>
    /// Header values are single strings for the whole submission; values for each bill go in
    /// reqbilldatalist instead.
    /// </summary>
    public class BillSubmisionRequestModel_Save
    {
        public string SUBTYP { get; set; }
        public string STBILL { get; set; }
        public string BILSUBDT { get; set; }
        public string SUBMITTO { get; set; }
        public string EMAILID { get; set; }
        public string CONTACTNO { get; set; }
        public string USER { get; set; }
        public string ANXRNO { get; set; }
        public string BILLSTN { get; set; }
        public string CUSTCD { get; set; }
        /// <summary>
        /// Stays null unless a caller assigns a list, so code adding bills must create the list
        /// first.
        /// </summary>
        public List<BillSubmisionRequestModel_SaveBill> reqbilldatalist { get; set; }
    }

    /// <summary>
    /// One row of reqbilldatalist; all three values, T_BILLDT included, are plain text.
    /// </summary>
    public class BillSubmisionRequestModel_SaveBill
    {
        public string T_BILLNO { get; set; }
        public string T_BILLDT { get; set; }
        public string T_BRNCD { get; set; }
    }
}
