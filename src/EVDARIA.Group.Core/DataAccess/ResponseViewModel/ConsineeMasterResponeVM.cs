/*
 * Nests two result shapes. The first loads branch, state and pincode lists, and the second returns
 * consignee rows together with city and state rows. Each shape pairs its lists with an
 * ErrorModelcs slot, and the outer class has no members, serving only as a naming scope.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class ConsineeMasterResponeVM
    {
        public class ConsineeMasterResLoadBrn
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }
        public class ConsineeMasterResLoadState
        {
            public string STATECD { get; set; }
            public string STATENM { get; set; }
        }
        public class ConsineeMasterResLoadPinCode
        {
            public string PINCODE { get; set; }
            public string CITY { get; set; }
        }
        /// <summary>
        /// The three lists are filled independently; no shared key in this type links branch, state
        /// and pincode rows to one another.
        /// </summary>
        public class ConsineeMasterResLoadDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<ConsineeMasterResLoadBrn> resLoadBrns { get; set; }
            public List<ConsineeMasterResLoadState> resLoadStates { get; set; }
            public List<ConsineeMasterResLoadPinCode> resLoadPinCodes { get; set; }
        }
        public class ConsineeMasterResCneedata
        {
            public string CNEECD { get; set; }
            public string CNEENM { get; set; }
            public string CNEEADD { get; set; }
        }
        /// <summary>
        /// STATE here is a single text field, separate from the STATECD and STATENM members of the
        /// state rows.
        /// </summary>
        public class ConsineeMasterResCityData
        {
            public string CITY { get; set; }
            public string STATE { get; set; }
        }
        public class ConsineeMasterResCneeDtlList
        {
            public ErrorModelcs Error { get; set; }
            public List<ConsineeMasterResCneedata> resCneedatas { get; set; }
            public List<ConsineeMasterResCityData> resCityDatas { get; set; }
        }
    }
}
