/*
 * Carries one save request as thirteen settable string properties, each null until assigned, with
 * no parsing or checks in the type.
 */
namespace EVDARIA.Group.Common.RequestModel.FishBoneRequestVM
{
    public class FishBoneSaveRequestVM
    {
        public string DivisionCode { get; set; }
        public string V_LGNBRN { get; set; }
        public string V_CNSNO { get; set; }
        public string V_CNSBRN { get; set; }
        /// <summary>
        /// V_CNSDT is held as text like every other field, so any date format is left to the code
        /// that reads it.
        /// </summary>
        public string V_CNSDT { get; set; }
        public string V_DEFECT_CD { get; set; }
        public string V_FT1 { get; set; }
        public string V_FT2 { get; set; }
        public string V_FT3 { get; set; }
        public string V_FT4 { get; set; }
        public string V_FBA_MG { get; set; }
        public string V_FBA_MP { get; set; }
        public string V_FBA_MT { get; set; }
    }
}
