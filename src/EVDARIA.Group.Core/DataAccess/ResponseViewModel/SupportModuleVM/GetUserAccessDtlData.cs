/*
 * Holds one row of three string values; each stays null until assigned.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.SupportModuleVM
{
    public class GetUserAccessDtlData
    {
        public string UCODE { get; set; }
        public string USRNM { get; set; }
        public string ACCESS_FLG { get; set; }
    }
}
