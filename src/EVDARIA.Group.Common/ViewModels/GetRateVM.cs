/*
 * Response shape for rates: each rate_col row holds one RATE string, and Rate_list pairs the rows
 * with an ErrorModelcs.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Common.ViewModels
{
    public class GetRateVM
    {
        public class rate_col
        {
            public string RATE { get; set; }
        }
        public class Rate_list
        {
            public ErrorModelcs Error { get; set; }
            public List<rate_col> getRT { get; set; }
        }
    }
}
