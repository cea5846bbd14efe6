/*
 * Response shape for EMPCD, EMPNM and BRNCD strings. AuthenticatedUserList pairs them with
 * ErrorModelcs, and an unassigned list stays null rather than empty.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class AuthenticatedUserVM
    {
        public class AuthenticatedUser
        {
            public string EMPCD { get; set; }
            public string EMPNM { get; set; }
            public string BRNCD { get; set; }
        }
        public class AuthenticatedUserList
        {
            public ErrorModelcs Error { get; set; }
            public List<AuthenticatedUser> authenticatedUsers { get; set; }
        }
    }
}
