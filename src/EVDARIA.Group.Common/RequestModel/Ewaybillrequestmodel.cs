/*
 * Pairs BRN with EWBNO, two strings that are null until they are set.
 */
namespace EVDARIA.Group.Common.RequestModel
{
    public class Ewaybillrequestmodel
    {
        public string BRN { get; set; }
        public string EWBNO { get; set; }
    }
}
