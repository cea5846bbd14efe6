/*
 * Request to save an operator: division and login branch, then first and last name, user name,
 * role type, contact number and email, all strings.
 */
namespace EVDARIA.Group.Common.RequestModel.YMSRequestVM
{
    public class SaveOperator
    {
        public string DivisionCode { get; set; }
        public string LoginBranch { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string RoleType { get; set; }
        public string ContactNo { get; set; }
        public string Email { get; set; }
    }
}
