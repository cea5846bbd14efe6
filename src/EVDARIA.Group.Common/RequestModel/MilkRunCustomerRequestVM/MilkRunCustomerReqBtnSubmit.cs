/*
 * Holds branch and customer fields, with CUSTCD typed double, and a list of
 * MilkRunCustomerReqBtnSubmit1 rows that is null unless assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReqBtnSubmit
    {
        public string BRNCD { get; set; }
        public double CUSTCD { get; set; }
        public string CUSTNM { get; set; }
        public List<MilkRunCustomerReqBtnSubmit1> milkRunCustomerReqBtnSubmit1s { get; set; }
    }
}
