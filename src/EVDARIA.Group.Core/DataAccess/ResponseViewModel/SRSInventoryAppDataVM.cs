/*
 * Response shapes for the inventory approval calls. Each row class has a list class that adds an
 * ErrorModelcs status next to the rows or value read from the database. The repository sets Error
 * on each outcome but attaches rows only when some came back, so a 201 or 202 status arrives with
 * a null list.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class SRSInventoryAppDataVM
    {
        /// <summary>
        /// Every column, qty and rate included, is a string, so Dapper fills these by column name
        /// as text, and any arithmetic on them needs parsing first.
        /// </summary>
        public class SRSInvAppGridBindData
        {
            public string TYP { get; set; }
            public string docno { get; set; }
            public string eqno { get; set; }
            public string entdt { get; set; }
            public string costcd { get; set; }
            public string itmcd { get; set; }
            public string itmeqp { get; set; }
            public string qty { get; set; }
            public string rate { get; set; }
            public string bomval { get; set; }
            public string confgen { get; set; }
            public string engdata { get; set; }
            public string cstno { get; set; }
            public string sddt { get; set; }
        }
        public class SRSInvAppGridBindDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSInvAppGridBindData> sRSInvAppGridBindDatas { get; set; }
            /// <summary>
            /// Copied from the procedure's HTTPURL output whenever the grid cursor is read, even
            /// when the cursor is empty.
            /// </summary>
            public string HTTPURL { get; set; }
        }
        public class SRSInvAppRefNoData
        {
            public int UPDNO { get; set; }
        }
        public class SRSInvAppRefNoDataList
        {
            public ErrorModelcs Error { get; set; }
            /// <summary>
            /// Stays 0 when the procedure returns an error message, because only the success path
            /// assigns it.
            /// </summary>
            public int UPDNO { get; set; }
        }
        public class SRSInvBranchesData
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        public class SRSInvBranchesDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSInvBranchesData> sRSInvBranchesDatas { get; set; }
        }
        public class SRSInvRefIdData
        {
            public string REFID { get; set; }
        }
        public class SRSInvRefIdDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<SRSInvRefIdData> sRSInvRefIdDatas { get; set; }
        }
    }
}
