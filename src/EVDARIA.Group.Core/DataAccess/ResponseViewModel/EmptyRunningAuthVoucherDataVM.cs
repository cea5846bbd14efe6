/*
 * Collects, as nested classes, the result shapes for voucher authorization. They cover default
 * supplier info, cash card info, approval lists, a reference number, show data, toll, diesel rate,
 * mail rows, estimates and driver lists. Each top-level result carries an ErrorModelcs slot; some
 * hold only scalar values, such as the toll, rate and reference number results, while others hold
 * several independent lists. Numeric values are doubles, so an unset result reads 0, while lists
 * and strings read null. Several row types repeat the same members, yet each remains a distinct
 * type.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class EmptyRunningAuthVoucherDataVM
    {
        /// <summary>
        /// Wraps DefInfo1 rows under voucherDefInfos with an ErrorModelcs slot.
        /// </summary>
        public class EmptyRunningAuthVoucherDefInfoList1
        {
            public ErrorModelcs Error { get; set; }
            public List<EmptyRunningAuthVoucherDefInfo1> voucherDefInfos { get; set; }
        }

        /// <summary>
        /// Has the same members as EmptyRunningAuthVoucherDefInfo2, which the estimate result uses
        /// instead; the two types are not assignable to each other.
        /// </summary>
        public class EmptyRunningAuthVoucherDefInfo1
        {
            public string DEF_SUPP { get; set; }
            /// <summary>
            /// Estimated litres and amount are doubles, so missing values read 0.
            /// </summary>
            public double EST_DEF_LTS { get; set; }
            public double EST_DEF_AMT { get; set; }
        }

        /// <summary>
        /// A single record, not a list: CASHCARDNO with REC_AMT and REC_PER, both doubles.
        /// </summary>
        public class EmptyRunningAuthVoucherGetHappayInfo
        {
            public ErrorModelcs Error { get; set; }
            public string CASHCARDNO { get; set; }
            public double REC_AMT { get; set; }
            public double REC_PER { get; set; }
        }

        /// <summary>
        /// Returns driver rows and voucher rows as two separate lists; no key in these types links
        /// a voucher to a driver.
        /// </summary>
        public class EmptyRunningAuthVoucherTEVVouApprovalList
        {
            public ErrorModelcs Error { get; set; }
            public List<EmptyRunningAuthVoucherTEVVouAppDriverDtl> voucherTEVVouAppDriverDtls { get; set; }
            public List<EmptyRunningAuthVoucherTEVVouAppVouDtl> voucherTEVVouAppVouDtls { get; set; }
        }

        public class EmptyRunningAuthVoucherTEVVouAppDriverDtl
        {
            public string DRVRCD { get; set; }
            public string DRVRNM { get; set; }
        }

        public class EmptyRunningAuthVoucherTEVVouAppVouDtl
        {
            public string VOUNO { get; set; }
            public string VOUDT { get; set; }
        }

        /// <summary>
        /// Holds only a numeric UPDNO beside the error slot; an unset value reads 0, which cannot
        /// be told apart from a real zero here.
        /// </summary>
        public class EmptyRunningAuthVoucherRefNumberList
        {
            public ErrorModelcs Error { get; set; }
            public double UPDNO { get; set; }
        }

        /// <summary>
        /// Holds nine independent lists; none is created here, so any list a caller does not assign
        /// stays null.
        /// </summary>
        public class EmptyRunningAuthVoucherShowDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<EmptyRunningAuthVoucherBrnDtl> voucherBrnDtls { get; set; }
            public List<EmptyRunningAuthVoucherFleetDtl> voucherFleetDtls { get; set; }
            public List<EmptyRunningAuthVoucherPayBrnDtl> voucherPayBrnDtls { get; set; }
            public List<EmptyRunningAuthVoucherFuelBrnDtl> voucherFuelBrnDtls { get; set; }
            public List<EmptyRunningAuthVoucherCleanerDtl> voucherCleanerDtls { get; set; }
            public List<EmptyRunningAuthVoucherStockDtl> voucherStockDtls { get; set; }
            public List<EmptyRunningAuthVoucherBankDtl> voucherBankDtls { get; set; }
            public List<EmptyRunningAuthVoucherPendingDtl> voucherPendingDtls { get; set; }
            public List<EmptyRunningAuthVoucherGPSDtl> voucherGPSDtls { get; set; }
        }

        /// <summary>
        /// BrnDtl, PayBrnDtl and FuelBrnDtl share BRNCD and BRNNM members but are separate types,
        /// so each list accepts only its own row type.
        /// </summary>
        public class EmptyRunningAuthVoucherBrnDtl
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }

        public class EmptyRunningAuthVoucherFleetDtl
        {
            public string FLTNO { get; set; }
            public string VEHNO { get; set; }
        }

        public class EmptyRunningAuthVoucherPayBrnDtl
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }

        public class EmptyRunningAuthVoucherFuelBrnDtl
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }

        public class EmptyRunningAuthVoucherCleanerDtl
        {
            public string CLNRCD { get; set; }
            public string CLNRNM { get; set; }
        }

        /// <summary>
        /// Stock row with an ITEMCD code and a double QTY.
        /// </summary>
        public class EmptyRunningAuthVoucherStockDtl
        {
            public string ITEMCD { get; set; }
            public double QTY { get; set; }
        }

        public class EmptyRunningAuthVoucherBankDtl
        {
            public string ACNO { get; set; }
            public string BANKNM { get; set; }
        }

        public class EmptyRunningAuthVoucherPendingDtl
        {
            public string VOUNO { get; set; }
            public string VOUDT { get; set; }
        }

        /// <summary>
        /// LAT and LNG are doubles and LOC is text; an unset row reads 0 for both coordinates.
        /// </summary>
        public class EmptyRunningAuthVoucherGPSDtl
        {
            public double LAT { get; set; }
            public double LNG { get; set; }
            public string LOC { get; set; }
        }

        /// <summary>
        /// Four doubles in one record: TOLLCASH, CASH_TOLL_AMT, TOLLAMT and FTAGAMT, each 0 until
        /// set; this type does not add them up.
        /// </summary>
        public class EmptyRunningAuthVoucherTollList
        {
            public ErrorModelcs Error { get; set; }
            public double TOLLCASH { get; set; }
            public double CASH_TOLL_AMT { get; set; }
            public double TOLLAMT { get; set; }
            public double FTAGAMT { get; set; }
        }

        /// <summary>
        /// Holds only DSL_RATE, a double, beside the error slot.
        /// </summary>
        public class EmptyRunningAuthVoucherRateDSLList
        {
            public ErrorModelcs Error { get; set; }
            public double DSL_RATE { get; set; }
        }

        /// <summary>
        /// Four lists plus a DSLFLG string, which stays null until set.
        /// </summary>
        public class EmptyRunningAuthVoucherAppRejShowList
        {
            public ErrorModelcs Error { get; set; }
            public List<EmptyRunningAuthVoucherBranchDtl> voucherBranchDtls { get; set; }
            public List<EmptyRunningAuthVoucherAllDtl> voucherAllDtls { get; set; }
            public List<EmptyRunningAuthVoucherFuelBranchDtl> voucherFuelBranchDtls { get; set; }
            public List<EmptyRunningAuthVoucherVenStockDtl> voucherVenStockDtls { get; set; }
            public string DSLFLG { get; set; }
        }

        public class EmptyRunningAuthVoucherBranchDtl
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }

        /// <summary>
        /// Pairs FLEETREF with FLTNO, both as strings.
        /// </summary>
        public class EmptyRunningAuthVoucherAllDtl
        {
            public string FLEETREF { get; set; }
            public string FLTNO { get; set; }
        }

        public class EmptyRunningAuthVoucherFuelBranchDtl
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }

        /// <summary>
        /// Adds SUPPCD to the ITEMCD and QTY shape of EmptyRunningAuthVoucherStockDtl.
        /// </summary>
        public class EmptyRunningAuthVoucherVenStockDtl
        {
            public string SUPPCD { get; set; }
            public string ITEMCD { get; set; }
            public double QTY { get; set; }
        }

        /// <summary>
        /// Wraps REFID and MAILID rows in voucherAppRejMAILs beside an ErrorModelcs slot.
        /// </summary>
        public class EmptyRunningAuthVoucherAppRejMAILList
        {
            public ErrorModelcs Error { get; set; }
            public List<EmptyRunningAuthVoucherAppRejMAIL> voucherAppRejMAILs { get; set; }
        }

        public class EmptyRunningAuthVoucherAppRejMAIL
        {
            public string REFID { get; set; }
            public string MAILID { get; set; }
        }

        /// <summary>
        /// Mixes eleven double values and two city strings with two lists; the doubles are stored
        /// as given, and no formula here relates, for example, DIESELAMT to DIESELRATE or KMPL.
        /// </summary>
        public class EmptyRunningAuthVoucherEstimateList
        {
            public ErrorModelcs Error { get; set; }
            public double MAXKM { get; set; }
            public double KMPL { get; set; }
            public double FIXLITERS { get; set; }
            public double DIESELRATE { get; set; }
            public double DIESELAMT { get; set; }
            public double TPAMT { get; set; }
            public double DRIVERCHARGES { get; set; }
            public double TOLL { get; set; }
            public double ENR { get; set; }
            public double OFLV { get; set; }
            /// <summary>
            /// ROTID is a double, not a string, unlike the code fields on the row types.
            /// </summary>
            public double ROTID { get; set; }
            public string V_FRMCITY1 { get; set; }
            public string V_TOCITY1 { get; set; }
            public List<EmptyRunningAuthVoucherEstimateListref> voucherEstimateListrefs { get; set; }
            public List<EmptyRunningAuthVoucherDefInfo2> voucherDefInfos2 { get; set; }
        }

        public class EmptyRunningAuthVoucherEstimateListref
        {
            public string BRNCD { get; set; }
            public string BRNNM { get; set; }
        }

        /// <summary>
        /// Has the same members as EmptyRunningAuthVoucherDefInfo1 but is a distinct type, tied to
        /// the estimate result.
        /// </summary>
        public class EmptyRunningAuthVoucherDefInfo2
        {
            public string DEF_SUPP { get; set; }
            public double EST_DEF_LTS { get; set; }
            public double EST_DEF_AMT { get; set; }
        }

        /// <summary>
        /// Returns two driver lists whose rows share DRVRCD and DRVRNM members yet are distinct
        /// types.
        /// </summary>
        public class EmptyRunningAuthVoucherDriverDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<EmptyRunningAuthVoucherDriver1> voucherDriver1s { get; set; }
            public List<EmptyRunningAuthVoucherDriver2> voucherDriver2s { get; set; }
        }

        public class EmptyRunningAuthVoucherDriver1
        {
            public string DRVRCD { get; set; }
            public string DRVRNM { get; set; }
        }

        /// <summary>
        /// Identical in members to EmptyRunningAuthVoucherDriver1 and to
        /// EmptyRunningAuthVoucherTEVVouAppDriverDtl.
        /// </summary>
        public class EmptyRunningAuthVoucherDriver2
        {
            public string DRVRCD { get; set; }
            public string DRVRNM { get; set; }
        }
    }
}
