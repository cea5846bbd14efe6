/*
 * Nests a result type with an ErrorModelcs and six independent row lists, plus the six row types
 * they hold; no property ties one list to another.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class TripRunningAuthVoucherShowOBLVM
    {
        public class TripRunningAuthVoucherShowOBLList
        {
            public ErrorModelcs Error { get; set; }
            /// <summary>
            /// Each of the six lists is null until assigned, so each needs its own null check; one
            /// being filled says nothing about the others.
            /// </summary>
            public List<TripRunningAuthVoucherShowOBLVehDtl> voucherShowOBLVehDtls { get; set; }
            public List<TripRunningAuthVoucherShowOBLTyrInspDtl> voucherShowOBLTyrInspDtls { get; set; }
            public List<TripRunningAuthVoucherShowOBLVehInspDtl> voucherShowOBLVehInspDtls { get; set; }
            public List<TripRunningAuthVoucherShowOBLNameDtl1> voucherShowOBLNameDtl1s { get; set; }
            public List<TripRunningAuthVoucherShowOBLNameDtl2> voucherShowOBLNameDtl2s { get; set; }
            public List<TripRunningAuthVoucherShowOBLstockVehDtl> voucherShowOBLstockVehDtls { get; set; }
        }
        public class TripRunningAuthVoucherShowOBLVehDtl
        {
            public string VEHNO { get; set; }
            public string MODEL { get; set; }
            public string BODY { get; set; }
        }
        /// <summary>
        /// TyrInspDtl and VehInspDtl rows both carry VEHNO and INSPDT strings; only TyrInspDtl adds
        /// TYRNO.
        /// </summary>
        public class TripRunningAuthVoucherShowOBLTyrInspDtl
        {
            public string VEHNO { get; set; }
            public string TYRNO { get; set; }
            public string INSPDT { get; set; }
        }
        public class TripRunningAuthVoucherShowOBLVehInspDtl
        {
            public string VEHNO { get; set; }
            public string INSPDT { get; set; }
        }
        /// <summary>
        /// NameDtl1 and NameDtl2 each hold two strings under different property names, so one
        /// cannot stand in for the other.
        /// </summary>
        public class TripRunningAuthVoucherShowOBLNameDtl1
        {
            public string DRVRCD { get; set; }
            public string DRVRNM { get; set; }
        }
        public class TripRunningAuthVoucherShowOBLNameDtl2
        {
            public string CLEANERCD { get; set; }
            public string CLEANERNM { get; set; }
        }
        /// <summary>
        /// stockVehDtl rows pair VEHNO with FLTBRN, the same pair of names used in TyreMISBtnData.
        /// </summary>
        public class TripRunningAuthVoucherShowOBLstockVehDtl
        {
            public string VEHNO { get; set; }
            public string FLTBRN { get; set; }
        }
    }
}
