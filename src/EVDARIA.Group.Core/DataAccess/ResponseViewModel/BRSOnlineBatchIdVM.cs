/*
 * Carries ErrorModelcs and one BRSOnlineBatchId holding a NEXTVAL string.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class BRSOnlineBatchIdVM
    {
        public class BRSOnlineBatchId
        {
            public string NEXTVAL { get; set; }
        }
        public class BRSOnlineBatchIdList
        {
            public ErrorModelcs Error { get; set; }
            /// <summary>
            /// Holds a single object rather than a list, so an unassigned value is null and there
            /// is nothing to iterate.
            /// </summary>
            public BRSOnlineBatchId bRSOnlineBatchIds { get; set; }
        }
    }
}
