/*
 * Holds two strings, accntr and bankAccCode; either one stays null when left unset.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class BRSOnlineBankAccNumberRequestVM
    {
        public string accntr { get; set; }
        public string bankAccCode { get; set; }
    }
}
