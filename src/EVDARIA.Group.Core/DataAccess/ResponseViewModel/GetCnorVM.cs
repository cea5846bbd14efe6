/*
 * Declares CUSTCD, CUSTNAME and CUST_GSTIN both on the outer class and on the nested GetCnorData.
 * The nested wrapper lists only GetCnorData, so values set on the outer class never reach its
 * rows.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class GetCnorVM
    {
        public string CUSTCD { get; set; }
        public string CUSTNAME { get; set; }
        public string CUST_GSTIN { get; set; }

        public class GetCnorVMList
        {
            public ErrorModelcs Error { get; set; }
            public List<GetCnorData> CnorData { get; set; }
        }

        public class GetCnorData
        {
            public string CUSTCD { get; set; }
            public string CUSTNAME { get; set; }
            public string CUST_GSTIN { get; set; }
        }
    }
}
