/*
 * Nests three row types and two wrappers inside an outer class with no members of its own. One
 * wrapper returns LOANO rows with an ErrorModelcs, and the other returns BRNCD/EMAIL rows and
 * LOANO/LOADT rows as two separate lists on one object.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class LoaReceivedAndVerifyLoaNoVM
    {
        public class LoaReceivedAndVerifyLoaNo
        {
            public string BRNCD { get; set; }
            public string LOANO { get; set; }
            public string LOADT { get; set; }
        }

        public class LoaReceivedAndVerifyLoaNoList
        {
            public ErrorModelcs Error { get; set; }
            public List<LoaReceivedAndVerifyLoaNo> verifyLoaNos { get; set; }
        }

        public class LoaReceivedAndVerifyMailData
        {
            public string BRNCD { get; set; }
            public string EMAIL { get; set; }
        }

        public class LoaReceivedAndVerifyLoaData
        {
            public string LOANO { get; set; }
            public string LOADT { get; set; }
        }

        /// <summary>
        /// The two lists have no link between them, so nothing here keeps their counts equal, and
        /// either can stay null while the other holds rows.
        /// </summary>
        public class LoaReceivedAndVerifyGetMailList
        {
            public ErrorModelcs Error { get; set; }
            public List<LoaReceivedAndVerifyMailData> mailDatas { get; set; }
            public List<LoaReceivedAndVerifyLoaData> loaDatas { get; set; }
        }
    }
}
