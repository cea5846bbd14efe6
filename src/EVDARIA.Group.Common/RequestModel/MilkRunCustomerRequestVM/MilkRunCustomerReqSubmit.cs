/*
 * Carries customer header values, with custCode typed double, plus billOpt and user strings and a
 * list of MilkRunCustomerReqSubmitListreq rows that stays null unless assigned.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM
{
    public class MilkRunCustomerReqSubmit
    {
        public string branchCode { get; set; }
        public double custCode { get; set; }
        public string custName { get; set; }
        public string billOpt { get; set; }
        public string user { get; set; }
        public List<MilkRunCustomerReqSubmitListreq> reqSubmitListreqs { get; set; }
    }
}
