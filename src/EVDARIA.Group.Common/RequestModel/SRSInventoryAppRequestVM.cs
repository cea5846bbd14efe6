/*
 * Groups the request shapes for one inventory approval screen as nested classes inside a container
 * that has no members of its own, so callers name them as SRSInventoryAppRequestVM.SRSInvApprv and
 * so on. Most carry one or two string keys, and SRSInvApprv alone pairs a header with a list of
 * SRSInvAppD lines.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel
{
    public class SRSInventoryAppRequestVM
    {
        public class SRSInvAppGridBind
        {
            public string COSTCD { get; set; }
        }
        public class SRSInvAppRefNo
        {
            public string BRNCD { get; set; }
            public string DTYP { get; set; }
        }
        public class SRSInvAppRejact
        {
            public string COSTCD { get; set; }
        }
        public class SRSInvApprv
        {
            public string BRNCD { get; set; }
            public string COSTCD { get; set; }
            public double TOTAMT { get; set; }
            public string INDNO { get; set; }
            public string USER { get; set; }
            /// <summary>
            /// Null unless the caller sets it; nothing in these types ties TOTAMT to the sum of QTY
            /// times RATE over the lines.
            /// </summary>
            public List<SRSInvAppD> sRSInvAppDs { get; set; }
        }
        public class SRSInvAppD
        {
            public string TYP { get; set; }
            public int QTY { get; set; }
            public double RATE { get; set; }
            public string ITMCD { get; set; }
        }
        public class SRSInvSubmit
        {
            public string COSTCD { get; set; }
            public string USER { get; set; }
        }
        public class SRSInvBranches
        {
            public string ACNTRCD { get; set; }
        }
        public class SRSInvRefId
        {
            public string BRNCD { get; set; }
        }
    }
}
