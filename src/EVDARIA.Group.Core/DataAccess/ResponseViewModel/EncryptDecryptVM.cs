/*
 * Holds a single settable string, QueryStr; no code here transforms it.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class EncryptDecryptVM
    {
        public string QueryStr { get; set; }
    }
}
