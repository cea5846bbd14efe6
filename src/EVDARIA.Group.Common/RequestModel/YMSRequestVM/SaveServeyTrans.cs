/*
 * Request for one survey entry. It has the same division, branch, project, user and from/to
 * location fields as SaveOperatorTrans, plus the survey name, image URL, health, inspection and
 * damage text, serial number and transaction date. Every field is a string, so the URL and date
 * arrive unchecked.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSRequestVM
{
    public class SaveServeyTrans
    {
        public string DivisionCode { get; set; }
        public string LoginBranch { get; set; }
        public string Project_Code { get; set; }
        public string UserId { get; set; }
        public string FromLoc { get; set; }
        public string ToLoc { get; set; }
        public string ServeyName { get; set; }
        public string Img_Url { get; set; }
        public string Container_Health { get; set; }
        public string SKU_Serial_No { get; set; }
        public string Description { get; set; }
        public string CBU_Inspection { get; set; }
        public string Damage_Reason { get; set; }
        public string User_Transaction_Date { get; set; }
    }
}
