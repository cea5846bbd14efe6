/*
 * Nests three row types, and three list classes pairing them with an ErrorModelcs, inside an
 * otherwise empty TripExpenseVoucherPrintVM. The fleet rows hold FLTNO and BRNCD, the Excel rows
 * hold REFID, VOUNO and AMT, and the map rows hold REFID, LATITUDE and LONGITUDE.
 */
using System.Collections.Generic;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.SCS.Core.DataAccess.ResponseViewModel
{
    public class TripExpenseVoucherPrintVM
    {
        public class TripExpenseVoucherPrintFleetDtl
        {
            public string FLTNO { get; set; }
            public string BRNCD { get; set; }
        }

        public class TripExpenseVoucherPrintFleetDtlList
        {
            public ErrorModelcs Error { get; set; }
            public List<TripExpenseVoucherPrintFleetDtl> printFleetDtls { get; set; }
        }

        public class TripExpenseVoucherPrintExcel
        {
            public string REFID { get; set; }
            public string VOUNO { get; set; }
            /// <summary>
            /// AMT is a string, as are LATITUDE and LONGITUDE, so these classes do no number
            /// parsing or rounding.
            /// </summary>
            public string AMT { get; set; }
        }

        public class TripExpenseVoucherPrintExcelList
        {
            public ErrorModelcs Error { get; set; }
            public List<TripExpenseVoucherPrintExcel> printExcels { get; set; }
        }

        /// <summary>
        /// Despite the List suffix, this is a single map row. TripExpenseVoucherPrintExcelMapData
        /// is the class that holds the list.
        /// </summary>
        public class TripExpenseVoucherPrintExcelMapDataList
        {
            public string REFID { get; set; }
            public string LATITUDE { get; set; }
            public string LONGITUDE { get; set; }
        }

        public class TripExpenseVoucherPrintExcelMapData
        {
            public ErrorModelcs Error { get; set; }
            public List<TripExpenseVoucherPrintExcelMapDataList> tripExpenseVoucherPrintExcelMapDataLists { get; set; }
        }
    }
}
