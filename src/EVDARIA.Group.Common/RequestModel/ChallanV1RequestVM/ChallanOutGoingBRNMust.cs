/*
 * Groups six strings and an int; V_FRMDT and V_TODT are unchecked text.
 */
namespace EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM
{
    public class ChallanOutGoingBRNMust
    {
        public string V_BRNTO { get; set; }
        public string LGNBRN { get; set; }
        public string TPT_TYP { get; set; }
        /// <summary>
        /// Reads 0 when unset, so zero and absent look the same.
        /// </summary>
        public int V_BRNACT { get; set; }
        public string LGNUSR { get; set; }
        public string V_FRMDT { get; set; }
        public string V_TODT { get; set; }
    }
}
