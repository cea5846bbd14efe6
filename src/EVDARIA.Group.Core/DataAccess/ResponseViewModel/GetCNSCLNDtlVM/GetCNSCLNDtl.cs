/*
 * One row of three strings: CNSNO, CNSDT and CNSBRN, with dates unparsed.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.GetCNSCLNDtlVM
{
    public class GetCNSCLNDtl
    {
        public string CNSNO { get; set; }
        public string CNSDT { get; set; }
        public string CNSBRN { get; set; }
    }
}
