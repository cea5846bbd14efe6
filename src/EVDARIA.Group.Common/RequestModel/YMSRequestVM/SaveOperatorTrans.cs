/*
 * Request tying a user to a project and a from/to location pair within a division and login
 * branch. SaveServeyTrans begins with these same six fields.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSRequestVM
{
    public class SaveOperatorTrans
    {
        public string DivisionCode { get; set; }
        public string LoginBranch { get; set; }
        public string Project_Code { get; set; }
        public string UserId { get; set; }
        public string FromLoc { get; set; }
        public string ToLoc { get; set; }
    }
}
