/*
 * Wraps a list of UplaodDieselRatePPBtnUpdreqList rows together with branch, login user and login
 * branch strings; the list is null unless set.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Common.RequestModel.UplaodDieselRatePPRequestVM
{
    public class UplaodDieselRatePPBtnUpdreq
    {
        public List<UplaodDieselRatePPBtnUpdreqList> pPBtnUpdreqLists { get; set; }
        public string branch { get; set; }
        public string loginUser { get; set; }
        public string loginBrn { get; set; }
    }
}
