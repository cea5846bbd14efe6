/*
 * The item type of ChallanOutgoingSave.challanOutgoingSaveDatas: three ints, two doubles and eight
 * strings. The ints and doubles default to 0, and V_CNSDT is text with no format check.
 */
namespace EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM
{
    public class ChallanOutgoingSaveData
    {
        public int V_PART_PKGS { get; set; }
        public double V_ACTWT { get; set; }
        public string V_CNSNO { get; set; }
        public string V_CNSDT { get; set; }
        public string V_CNSBRN { get; set; }
        public int V_PKGCNS { get; set; }
        public int V_GDSCD { get; set; }
        public double V_CHGWT { get; set; }
        public string V_CNSTO { get; set; }
        public string V_CNS_POS { get; set; }
        public string V_EWAYNO { get; set; }
        public string V_EWAYFRM { get; set; }
        public string V_EWAYUPTO { get; set; }
    }
}
