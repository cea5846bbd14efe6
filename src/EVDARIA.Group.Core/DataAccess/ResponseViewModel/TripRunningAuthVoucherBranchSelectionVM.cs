/*
 * Groups, inside an outer class with no members of its own, one result type carrying an
 * ErrorModelcs and three row lists, plus the three row types those lists hold.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherBranchSelectionVM
    {
        /// <summary>
        /// The three lists are separate properties with no link between them, so each can be null
        /// or of a different length; code must check each one before use.
        /// </summary>
        public class TripRunningAuthVoucherBranchSelectionList
        {
            public ErrorModelcs Error { get; set; }
            public List<TripRunningAuthVoucherBranchSelectionFleetDtl> branchSelectionFleetDtls { get; set; }
            public List<TripRunningAuthVoucherBranchSelectionBankDtl> branchSelectionBankDtls { get; set; }
            public List<TripRunningAuthVoucherBranchSelectionBrnDtl> branchSelectionBrnDtls { get; set; }
        }
        public class TripRunningAuthVoucherBranchSelectionFleetDtl
        {
            public string FLTNO { get; set; }
            public string FLTBRN { get; set; }
            public string VEHNO { get; set; }
        }
        public class TripRunningAuthVoucherBranchSelectionBankDtl
        {
            public string BNKCD { get; set; }
            public string BNKACNO { get; set; }
        }
        public class TripRunningAuthVoucherBranchSelectionBrnDtl
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
    }
}
