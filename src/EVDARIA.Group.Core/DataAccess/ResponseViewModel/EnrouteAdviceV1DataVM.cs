/*
 * Groups four row types and four matching result wrappers as nested classes inside an outer class
 * that has no members of its own. Each wrapper pairs an Error of type ErrorModelcs with a list of
 * its own row type, so a caller reads the outcome and the rows from one object. Every row field is
 * a string.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class EnrouteAdviceV1DataVM
    {
        /// <summary>
        /// Nested types are reached through the outer class, as in
        /// EnrouteAdviceV1DataVM.EnroutAdviceFleetData.
        /// </summary>
        public class EnroutAdviceFleetData
        {
            public string TCSNO { get; set; }
            public string FLTNO { get; set; }
        }

        public class EnroutAdviceFleetDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<EnroutAdviceFleetData> enroutAdviceFleetDatas { get; set; }
        }

        public class EnroutAdviceLoadData
        {
            public string FLTNO { get; set; }
            public string VEHNO { get; set; }
        }

        public class EnroutAdviceLoadDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<EnroutAdviceLoadData> enroutAdviceLoadDatas { get; set; }
        }

        public class EnroutAdviceVehcilesData
        {
            public string VEHNO { get; set; }
            public string FLTNO { get; set; }
        }

        public class EnroutAdviceVehcilesDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<EnroutAdviceVehcilesData> enroutAdviceVehcilesDatas { get; set; }
        }

        /// <summary>
        /// TCSDT and ADVDT are strings, so ordering by them compares characters, not dates: "10/01"
        /// sorts before "9/30".
        /// </summary>
        public class EnroutAdviceData
        {
            public string TCSNO { get; set; }
            public string TCSDT { get; set; }
            public string ADVDT { get; set; }
        }

        public class EnroutAdviceDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<EnroutAdviceData> enroutAdviceDatas { get; set; }
        }
    }
}
