/*
 * Groups the branch types as nested classes, so callers name them through the outer type, for
 * example CommonCMBranchCntrVM.CommonCMBranchCntrList.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class CommonCMBranchCntrVM
    {
        public class CommonCMBranchCntr
        {
            public string CNTRCD { get; set; }
            public string CNTRNM { get; set; }
        }

        public class CommonCMBranchAcCntr
        {
            public string ACNTRCD { get; set; }
            public string ACNTRNM { get; set; }
        }

        /// <summary>
        /// Returns two independent lists, CNTRCD rows and ACNTRCD rows, together with an
        /// ErrorModelcs slot; either list stays null until assigned.
        /// </summary>
        public class CommonCMBranchCntrList
        {
            public ErrorModelcs Error { get; set; }
            public List<CommonCMBranchCntr> branchCntrs { get; set; }
            public List<CommonCMBranchAcCntr> branchAcCntrs { get; set; }
        }
    }
}
