namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TCSCLResponseModel
    {
    }
    public class TCSCLTcsNoVM
    {
        public string TCSNO { get; set; }
    }
    public class ErrorModelcs
    {
        public string Status_Message { get; set; }
        public string Status_Code { get; set; }
    }
}
