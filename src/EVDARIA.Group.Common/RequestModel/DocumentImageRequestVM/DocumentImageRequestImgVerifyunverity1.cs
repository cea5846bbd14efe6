/*
 * Describes one batch entry through V_FLAG, V_REMARK, V_BY, BRN_CD, VNO, V_TYPR, ACYR, V_MONTH and
 * V_DATE; all of them are strings, so the year, month and date values are not checked here.
 */
namespace EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM
{
    public class DocumentImageRequestImgVerifyunverity1
    {
        public string V_FLAG { get; set; }
        public string V_REMARK { get; set; }
        public string V_BY { get; set; }
        public string BRN_CD { get; set; }
        public string VNO { get; set; }
        public string V_TYPR { get; set; }
        public string ACYR { get; set; }
        public string V_MONTH { get; set; }
        public string V_DATE { get; set; }
    }
}
