/*
 * Pairs two strings, LGNUSR and LGNBRN, both null until set.
 */
namespace EVDARIA.Group.Common.RequestModel.ChallanV1RequestVM
{
    public class ChallanLoad
    {
        public string LGNUSR { get; set; }
        public string LGNBRN { get; set; }
    }
}
