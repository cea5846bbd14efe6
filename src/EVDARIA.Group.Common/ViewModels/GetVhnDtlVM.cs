/*
 * Response shape whose Vehdtl rows carry VEHNO, VEHTYP and GRADE as strings. VehDTL_list pairs
 * those rows with an ErrorModelcs, and both stay null until set.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Common.ViewModels
{
    public class GetVhnDtlVM
    {
        public class Vehdtl
        {
            public string VEHNO { get; set; }
            public string VEHTYP { get; set; }
            public string GRADE { get; set; }
        }
        public class VehDTL_list
        {
            public ErrorModelcs Error { get; set; }
            public List<Vehdtl> getVeh_dtl { get; set; }
        }
    }
}
