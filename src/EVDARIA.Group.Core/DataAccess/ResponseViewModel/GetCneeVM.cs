/*
 * Declares CUSTCD, CUSTNAME and CUST_GSTIN both on the outer class and on the nested GetCneeData.
 * The nested wrapper lists only GetCneeData, so the two shapes hold their values separately.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class GetCneeVM
    {
        public string CUSTCD { get; set; }
        public string CUSTNAME { get; set; }
        public string CUST_GSTIN { get; set; }

        public class GetCneeVMList
        {
            public ErrorModelcs Error { get; set; }
            public List<GetCneeData> CneeData { get; set; }
        }

        public class GetCneeData
        {
            public string CUSTCD { get; set; }
            public string CUSTNAME { get; set; }
            public string CUST_GSTIN { get; set; }
        }
    }
}
