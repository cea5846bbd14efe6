/*
 * Declares no members, so an instance holds no values at all.
 */
namespace EVDARIA.Group.Common.RequestModel.LoaReceivedAndVerifyRequestVM
{
    public class LoaReceivedAndVerifyExcelData
    {
    }
}
