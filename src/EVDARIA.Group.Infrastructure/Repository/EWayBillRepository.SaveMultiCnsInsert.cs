/*
 * Saves one cns entry and the e-way bill detail rows attached to it with a single call to the
 * Oracle package procedure CP_CNSENTRY_PKG.save_ct_cns_multi. The method turns its scalar
 * arguments into typed input bind parameters and its six trailing arrays into PL/SQL associative
 * arrays. It adds one text output parameter, runs the procedure through the repository's
 * DbConnection, and reads that output text back. It then maps the text into an ErrorModelcs for
 * the caller. Each call builds its own parameter set, and the method keeps no state between calls.
 */
using System;
using System.Data;
using Dapper;
using Dapper.Oracle;
using Newtonsoft.Json;

using Microsoft.Extensions.DependencyInjection;
using System.Data.Common;

using EVDARIA.Group.Core.DataAccess;

using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

using EVDARIA.Group.Core.DataAccess.RepositoryInterface;

using EVDARIA.Group.Infrastructure.Repository;
namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EWayBillRepository : BaseRepository<EWayBillVM>, IEWayBillRepository

    {
        /// <summary>
        /// Nearly every scalar argument is bound unchanged to a parameter of the same or a close
        /// name. The exceptions are cnee_code, which is mapped by the "0" rule below, and the
        /// lcl_flag and com_flag values, which are replaced by fixed locals. The result's
        /// Status_Message is "SUCCESS" when the procedure reports a save, and the procedure's own
        /// text when it reports anything else. This method does not set Status_Message when the
        /// procedure returns no text.
        /// </summary>
        public Core.DataAccess.ResponseViewModel.ErrorModelcs SaveMUltiCNSInsert( int ecnsno,
string ewb_no,
string ewbdt,
string ewb_valid_date,
string branch_branch_code,
string cns_no,
string cns_date,
string cns_time,
string door_dly,
string cc_attach,
string risk,
int cns_basis,
string gfn_received,
int declared_value,
int actual_weight,
int charged_weight,
int load_type,
double freight_rate,
string transit_type,
string insur_policy_no,
string insur_policy_date,
string insur_cert_no,
string insur_cert_date,
int insur_amount,
int crtns,
int bndls,
int bags,
int loose,
int other,
int LENGTH,
int breadth,
int height,
string invoice_no,
string invoice_date,
int invoice_value,
int surcharge_per,
string pvt_mark,
string remarks,
string st_permit_no,
string valid_upto_date,
string oct_flag,
string lcl_flag,
string com_flag,
string bil_flag,
string mr_no,
string mr_date,
string branch_branch_code_may,
int customer_cust_code,
string customer_branch_branch_code,
string branch_branch_code_must,
string epms_resmast_emp_code,
int goods_det_goods_code,
string door_dly_town_name,
string insurance_insurance_co_code,
string bank_flag,
string cnee_address,
double cnee_phone,
int goods_det_goods_grp_goods_grou,
string cnee_code,
string contract_no,
string purchase_order_date,
string purchase_order_no,
string sales_order_date,
string sales_order_no,
string cnee_name,
string topay_conv,
int addr_sr_no,
int commu_sr_no,
int dly_addr_sr_no,
int dly_commu_sr_no,
int cust_addr_sr_no,
int cust_commu_sr_no,
int tot_pkgs,
int tot_freight,
int route_code,
int cnee_addr_sr_no,
int cnee_commu_sr_no,
string cfm_flag,
int uro_basis,
int rebook_amt,
string first_ucg_notice,
string second_ucg_notice,
string ucg_notice_yn,
string ucg_notice_yn2,
int rebook_hand,
string region_code,
string controlling_code,
string ac_center_code,
string aud_branch_type,
string aud_user,
string aud_date,
string aud_branch,
string print_flag,
int transit_time,
string cbs_branch,
string cn_type,
string goods_desc,
string stax_consignee_ind,
int stax_rule_code,
string cnee_regd_no,
string cnee_regd_dated,
string cnee_e_mail,
string STAX_CONSIGNOR_IND,
int COD_AMT,
string COD_FLAG,
string WEB_DATE,
int division_code,
string billing_branch,
string billing_custcode,
string scs_custbranch,
string scs_custcode,
string consignor_name,
string FROM_BRANCH_NAME,
string TO_BRANCH_NAME,
double FREIGHT_CA01,
double SURCHARE_CB01,
double COVER_FOV_CD01_CC01,
double LOCAL_GODOWN_CHARGES_CE01,
double DOOR_DELIVERY_CHARGES_CF01,
double DDACC_CHARGES_CL01,
double TOLL_CHARGES_CM01,
double COD_CHARGES_CK01,
double S_T_CHARGES_CG01,
double STATISTICAL_CHARGES_CH01,
double MISC_CHARGES_CI01,
double LOCAL_COLLECTION_CHARGE_CI02,
double CGST_TAX_CCG2,
double SGST_TAX_CSG1,
double IGST_TAX_CIG3,
string onlinecns,
string multimodal,
string sac_hsn_code,
string paymentat,
string tp_bill_brn,
string tp_bill_cust,
double old_freight_rate,

            string[] d_ewb,
            string[] d_invnno,
            string[] d_invdt,
            string[] d_cnorgstinn,
            string[] d_cneegstin,
            double[] decval

            )
        {
            // Any exception from the cnee_code check, the parameter building or the database call
            // leaves the method through the catch below. In that case no ErrorModelcs is returned.
            try
            {
                // These two locals, not the com_flag and lcl_flag arguments, are what get bound to
                // :com_flag and :lcl_flag. Both flags therefore always reach the procedure as "N",
                // whatever the caller passes in those arguments.
                var cfmg = "N";
                var srcuppass = "N";
                string Cnee_con = "";

                // A cnee_code of exactly "0" means there is no consignee code, so the procedure
                // gets null instead. A value like "00" or " 0" does not match and is passed
                // through as it is. Calling ToString on a null cnee_code throws
                // NullReferenceException, which the catch rethrows to the caller.
                if (cnee_code.ToString() == "0")
                {
                    // Null here makes the :cnee_code parameter go to the procedure with no value,
                    // rather than the text "0".
                    Cnee_con = null;
                }
                else
                {
                    // Any other value, including an empty string, is sent exactly as the caller
                    // gave it.
                    Cnee_con = cnee_code;
                }

                // This is created before the call so it can be returned even when the procedure
                // gives back no message. In that case its fields are whatever ErrorModelcs starts
                // with.
                ErrorModelcs Output = new ErrorModelcs();

                // One parameter collection carries all inputs, the six arrays and the single
                // output. The procedure is the only place where these values are combined.
                var p = new OracleDynamicParameters();
                // The Varchar2 mapping sends date and time values such as cns_date, cns_time and
                // the insurance dates as text. Any parsing of their format happens inside the
                // procedure, not here.
                p.Add(":branch_branch_code", branch_branch_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":cns_no", cns_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":cns_date", cns_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":cns_time", cns_time, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":door_dly", door_dly, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":cc_attach", cc_attach, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":risk", risk, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Counts, weights, codes and whole-number amounts are bound as Int32. Their C# int
                // arguments therefore set the range, and a value above Int32.MaxValue cannot be
                // passed at all.
                p.Add(":cns_basis", cns_basis, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":gfn_received", gfn_received, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":declared_value", declared_value, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":actual_weight", actual_weight, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":charged_weight", charged_weight, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":load_type", load_type, OracleMappingType.Int32, ParameterDirection.Input);
                // The freight rate is bound as Double, so fractional rates keep their decimals,
                // unlike the Int32 amounts around it.
                p.Add(":freight_rate", freight_rate, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":transit_type", transit_type, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":insur_policy_no", insur_policy_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":insur_policy_date", insur_policy_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":insur_cert_no", insur_cert_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":insur_cert_date", insur_cert_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":insur_amount", insur_amount, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":crtns", crtns, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":bndls", bndls, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":bags", bags, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":loose", loose, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":other", other, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":LENGTH", LENGTH, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":breadth", breadth, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":height", height, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":invoice_no", invoice_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":invoice_date", invoice_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":invoice_value", invoice_value, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":surcharge_per", surcharge_per, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":pvt_mark", pvt_mark, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":remarks", remarks, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":st_permit_no", st_permit_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":valid_upto_date", valid_upto_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":oct_flag", oct_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The fixed local srcuppass is bound here instead of the lcl_flag argument, so the
                // procedure always receives "N" for this flag.
                p.Add(":lcl_flag", srcuppass, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The fixed local cfmg is bound here instead of the com_flag argument. This flag
                // always reaches the procedure as "N".
                p.Add(":com_flag", cfmg, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":bil_flag", bil_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":mr_no", mr_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":mr_date", mr_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":branch_branch_code_may", branch_branch_code_may, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":customer_cust_code", customer_cust_code, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":customer_branch_branch_code", customer_branch_branch_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":branch_branch_code_must", branch_branch_code_must, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":epms_resmast_emp_code", epms_resmast_emp_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":goods_det_goods_code", goods_det_goods_code, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":door_dly_town_name", door_dly_town_name, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":insurance_insurance_co_code", insurance_insurance_co_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":bank_flag", bank_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":cnee_address", cnee_address, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The consignee phone is bound as Double to match its C# type. A phone number
                // therefore carries no leading zeros or non-digit characters through this
                // parameter.
                p.Add(":cnee_phone", cnee_phone, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":goods_det_goods_grp_goods_grou", goods_det_goods_grp_goods_grou, OracleMappingType.Int32, ParameterDirection.Input);
                // This binds the mapped Cnee_con, not the raw argument. A caller-side "0" becomes
                // null here, while every other value is passed through unchanged.
                p.Add(":cnee_code", Cnee_con, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":contract_no", contract_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":purchase_order_date", purchase_order_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":purchase_order_no", purchase_order_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":sales_order_date", sales_order_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":sales_order_no", sales_order_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":cnee_name", cnee_name, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":topay_conv", topay_conv, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":addr_sr_no", addr_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":commu_sr_no", commu_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":dly_addr_sr_no", dly_addr_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":dly_commu_sr_no", dly_commu_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":cust_addr_sr_no", cust_addr_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":cust_commu_sr_no", cust_commu_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":tot_pkgs", tot_pkgs, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":tot_freight", tot_freight, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":route_code", route_code, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":cnee_addr_sr_no", cnee_addr_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":cnee_commu_sr_no", cnee_commu_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":cfm_flag", cfm_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":uro_basis", uro_basis, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":rebook_amt", rebook_amt, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":first_ucg_notice", first_ucg_notice, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":second_ucg_notice", second_ucg_notice, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":ucg_notice_yn", ucg_notice_yn, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":ucg_notice_yn2", ucg_notice_yn2, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":rebook_hand", rebook_hand, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":region_code", region_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":controlling_code", controlling_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":ac_center_code", ac_center_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":aud_branch_type", aud_branch_type, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":aud_user", aud_user, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":aud_date", aud_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":aud_branch", aud_branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":print_flag", print_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":transit_time", transit_time, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":cbs_branch", cbs_branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":cn_type", cn_type, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":goods_desc", goods_desc, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":stax_consignee_ind", stax_consignee_ind, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":stax_rule_code", stax_rule_code, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":cnee_regd_no", cnee_regd_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":cnee_regd_dated", cnee_regd_dated, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":cnee_e_mail", cnee_e_mail, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":STAX_CONSIGNOR_IND", STAX_CONSIGNOR_IND, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":COD_AMT", COD_AMT, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":COD_FLAG", COD_FLAG, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":WEB_DATE", WEB_DATE, OracleMappingType.Varchar2, ParameterDirection.Input);
                // From this point several bind names differ from the argument names. For example,
                // billing_custcode goes to :BILLING_CUST_CODE and scs_custbranch goes to
                // :SCS_CUST_BRANCH_CODE. When editing, change the string that matches the
                // procedure's parameter, not just the C# argument.
                p.Add(":DIVISION_CODE", division_code, OracleMappingType.Int32, ParameterDirection.Input);
                p.Add(":BILLING_BRANCH", billing_branch, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":BILLING_CUST_CODE", billing_custcode, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":SCS_CUST_BRANCH_CODE", scs_custbranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":SCS_CUST_CODE", scs_custcode, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":CONSIGNOR_NAME", consignor_name, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":FROM_BRANCH_NAME", FROM_BRANCH_NAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":TO_BRANCH_NAME", TO_BRANCH_NAME, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Each charge head and tax component is bound as its own Double. Every breakdown
                // amount reaches the procedure separately, and this method does not total or check
                // them.
                p.Add(":FREIGHT_CA01", FREIGHT_CA01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":SURCHARE_CB01", SURCHARE_CB01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":COVER_FOV_CD01_CC01", COVER_FOV_CD01_CC01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":LOCAL_GODOWN_CHARGES_CE01", LOCAL_GODOWN_CHARGES_CE01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":DOOR_DELIVERY_CHARGES_CF01", DOOR_DELIVERY_CHARGES_CF01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":DDACC_CHARGES_CL01", DDACC_CHARGES_CL01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":TOLL_CHARGES_CM01", TOLL_CHARGES_CM01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":COD_CHARGES_CK01", COD_CHARGES_CK01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":S_T_CHARGES_CG01", S_T_CHARGES_CG01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":STATISTICAL_CHARGES_CH01", STATISTICAL_CHARGES_CH01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":MISC_CHARGES_CI01", MISC_CHARGES_CI01, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":LOCAL_COLLECTION_CHARGE_CI02", LOCAL_COLLECTION_CHARGE_CI02, OracleMappingType.Double, ParameterDirection.Input);
                // The CGST, SGST and IGST amounts are passed exactly as supplied. This method does
                // not check whether they fit together, for example whether IGST is zero when CGST
                // and SGST are set.
                p.Add(":CGST_TAX_CCG2", CGST_TAX_CCG2, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":SGST_TAX_CSG1", SGST_TAX_CSG1, OracleMappingType.Double, ParameterDirection.Input);
                p.Add(":IGST_TAX_CIG3", IGST_TAX_CIG3, OracleMappingType.Double, ParameterDirection.Input);

                // The e-way bill number, date and validity date of the header are sent as text.
                // The argument ewb_valid_date is bound under the shorter name :ewb_valid_dt.
                p.Add(":ewbno", ewb_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":ewbdt", ewbdt, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":ewb_valid_dt", ewb_valid_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":onlinecns", onlinecns, OracleMappingType.Varchar2, ParameterDirection.Input);

                p.Add(":tp_bill_brn", tp_bill_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":tp_bill_cust", tp_bill_cust, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":sac_hsn_code", sac_hsn_code, OracleMappingType.Varchar2, ParameterDirection.Input);

                p.Add(":multimodal", multimodal, OracleMappingType.Varchar2, ParameterDirection.Input);
                p.Add(":paymentat", paymentat, OracleMappingType.Varchar2, ParameterDirection.Input);

                // The ecnsno value is the only integer key passed for the entry. The procedure
                // decides how it relates to cns_no.
                p.Add(":ecnsno", ecnsno, OracleMappingType.Int32, ParameterDirection.Input);

                // Binding with PLSQLAssociativeArray sends the whole array as one PL/SQL table
                // parameter instead of running the call once per element. This lets every detail
                // row travel in the same single database call.
                p.Add(":D_EWBNO", d_ewb, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                // The invoice numbers, invoice dates and GSTIN arrays are bound in the same way
                // and left unchanged. Their lengths and element order reach the procedure exactly
                // as the caller built them, and the procedure does any pairing by index.
                p.Add(":D_INVNO", d_invnno, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":D_INVDT", d_invdt, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":D_CNORGSTIN", d_cnorgstinn, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                p.Add(":D_CNEEGSTIN", d_cneegstin, OracleMappingType.Varchar2, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);
                // The declared values are the only numeric array and are sent as Double. For
                // example, an entry with two e-way bills would pass decval such as {1500.0,
                // 2750.5} next to two-element string arrays.
                p.Add(":D_DECVAL", decval, OracleMappingType.Double, ParameterDirection.Input, null, null, null, null, null, null, OracleMappingCollectionType.PLSQLAssociativeArray);


                // This is the single output parameter, reserved at 1000 characters. It is the
                // channel through which the procedure reports both success and failure, so the
                // method depends on it rather than on any returned row.
                p.Add(":err_msg", null, OracleMappingType.Varchar2, ParameterDirection.Output, 1000);


                // This is a package-qualified procedure name and not SQL text. It only works
                // together with CommandType.StoredProcedure in the call below.
                const string query = "CP_CNSENTRY_PKG.save_ct_cns_multi";

                // The procedure runs as a stored procedure through the repository's DbConnection.
                // The output parameter is filled once this call completes. Database errors raised
                // here propagate through the catch as exceptions.
                var result = DbConnection.QueryFirstOrDefault(query, param: p, commandType: CommandType.StoredProcedure);

                // This reads the text the procedure wrote into err_msg. It is null when the
                // procedure set nothing, and in that case no message is stored in Output.
                var oErrmsg = p.Get<string>("@err_msg");

                // The whole mapping hangs on this text, so a null skips both branches. The method
                // then returns Output without a Status_Message set by this method.
                if (oErrmsg != null)
                {
                    // "Record Saved" is 12 characters long, so only the first 12 are compared. The
                    // length check keeps Substring from throwing ArgumentOutOfRangeException on
                    // shorter messages. For example, "Record Saved for 123" gives "Record Saved",
                    // "Invalid branch" gives "Invalid bran", and "Saved" stays "Saved".
                    var order = oErrmsg.Length >= 12 ? oErrmsg.Substring(0, 12) : oErrmsg;
                    // The comparison is exact and case-sensitive. "record saved" or a leading
                    // space would fall to the failure branch even if the row was written.
                    if (order == "Record Saved")
                    {
                        // A successful save is reported as the fixed word "SUCCESS", dropping
                        // anything the procedure added after the first 12 characters.
                        Output.Status_Message = "SUCCESS";
                    }
                    else
                    {
                        // Any other text is passed through whole, not trimmed to 12 characters.
                        // The caller sees the procedure's full message, for example "Invalid
                        // branch".
                        Output.Status_Message = oErrmsg;
                    }
                }
                else
                {

                }
                // The same Output is returned on both outcomes. A caller tells success from
                // failure only by comparing Status_Message with "SUCCESS".
                return Output;
            }
            catch (Exception)
            {
                // The bare throw rethrows the caught exception with its original stack trace. The
                // caller therefore gets either an ErrorModelcs or the underlying exception, never
                // both.
                throw;
            }
        }
    }
}
