/*
 * Records one exception as nine strings, from UserId and ClassName to StackTrace and ServerPath.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class ExceptionLog
    {
        public string UserId { get; set; }
        public string ClassName { get; set; }
        public string MethodName { get; set; }
        /// <summary>
        /// ErrorLineNumber is a string, so a numeric value has to be converted to text before it is
        /// stored.
        /// </summary>
        public string ErrorLineNumber { get; set; }
        public string InnerException { get; set; }
        public string ErrorMessage { get; set; }
        public string StackTrace { get; set; }
        public string ErrorSource { get; set; }
        public string ServerPath { get; set; }
    }
}
