/*
 * Saves one consignment entry linked to an e-way bill by calling the Oracle stored procedure
 * CP_CNSENTRY_PKG.save_ct_cns through Dapper on the repository's DbConnection. The single method
 * receives each column value as a separate argument. It binds each value to a named Oracle
 * parameter with an explicit Oracle type, runs the procedure, and reads back a text output
 * parameter that reports the outcome. A message beginning with "Record Saved" becomes "SUCCESS" on
 * the returned ErrorModelcs, and any other message is passed through unchanged. Database errors
 * are not turned into a status; they reach the caller as exceptions.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Data;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EWayBillRepository : BaseRepository<EWayBillVM>, IEWayBillRepository
    {
       
        /// <summary>
        /// Builds the parameter set, runs the procedure once, and turns its err_msg output into the
        /// result. The caller gets an ErrorModelcs whose Status_Message is "SUCCESS", the
        /// procedure's own message, or left at its default value when the procedure returns no
        /// message. Most arguments map one to one onto a procedure parameter of the same or a
        /// similar name. cnee_code must not be null, because ToString is called on it before any
        /// database work.
        /// </summary>
        public ErrorModelcs SaveCNSInsert(int ecnsno, string ewb_no, string ewbdt, string ewb_valid_date, string branch_branch_code, string cns_no,string cns_date,string cns_time,string door_dly,string cc_attach,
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
             Double cnee_phone,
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
             string cbs_branch, string cn_type, string goods_desc, 
            string stax_consignee_ind, int stax_rule_code, string cnee_regd_no, string cnee_regd_dated, string cnee_e_mail, string STAX_CONSIGNOR_IND, int COD_AMT, string COD_FLAG, string WEB_DATE,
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
             double old_freight_rate)
        {
            // Everything, including the null check on cnee_code and the database call, runs inside
            // this block. Any exception therefore ends in the rethrow at the bottom instead of
            // producing a status message.
            try
            {
                string lcl = "N";
                string com = "N";
                string cee_code;
                // A consignee code of exactly "0" means there is no consignee code. The procedure
                // then receives a database NULL instead of the text "0". For example, "0" is sent
                // as NULL and "C102" is sent as "C102". Calling ToString on a string returns the
                // same string, so the comparison is a plain ordinal string match.
                if (cnee_code.ToString() == "0")
                {
                    cee_code = null;
                }
                else
                {
                    cee_code = cnee_code;
                }
               
                // The result object is created before the call. Its Status_Message is only
                // assigned later if the procedure reports a message.
                ErrorModelcs obj_return = new ErrorModelcs();             
                // OracleDynamicParameters from Dapper.Oracle lets each value carry an
                // OracleMappingType, a direction and, for outputs, a size. The ":" at the start of
                // each name is Oracle's bind-variable marker.
                var dbPara = new OracleDynamicParameters();             
                dbPara.Add(":branch_branch_code", branch_branch_code, OracleMappingType.Varchar2, ParameterDirection.Input);
                dbPara.Add(":cns_no", cns_no, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Dates and times are sent as Varchar2 text, not as DateTime values. Whatever
                // format the caller builds reaches the procedure unchanged, and any conversion to
                // a date happens on the database side.
                dbPara.Add(":cns_date", cns_date, OracleMappingType.Varchar2, ParameterDirection.Input);
                dbPara.Add(":cns_time", cns_time, OracleMappingType.Varchar2, ParameterDirection.Input);
              dbPara.Add(":door_dly", door_dly, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":cc_attach", cc_attach, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":risk", risk, OracleMappingType.Varchar2, ParameterDirection.Input);
// Integer-typed fields such as cns_basis, the weights and declared_value are bound as Int32. They
// can only carry whole numbers, within the range of a C# int.
dbPara.Add(":cns_basis", cns_basis, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":gfn_received", gfn_received, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":declared_value", declared_value, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":actual_weight", actual_weight, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":charged_weight", charged_weight, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":load_type", load_type, OracleMappingType.Int32, ParameterDirection.Input);
// freight_rate is bound as Double, so a fractional rate such as 12.75 keeps its decimals.
// tot_freight further down is an int and cannot do that.
dbPara.Add(":freight_rate", freight_rate, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":transit_type", transit_type, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":insur_policy_no", insur_policy_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":insur_policy_date", insur_policy_date, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":insur_cert_no", insur_cert_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":insur_cert_date", insur_cert_date, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":insur_amount", insur_amount, OracleMappingType.Int32, ParameterDirection.Input);
// The package counts (cartons, bundles, bags, loose, other) and the dimensions that follow are
// sent exactly as given. No sum or cross-check against tot_pkgs is done here.
dbPara.Add(":crtns", crtns, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":bndls", bndls, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":bags", bags, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":loose", loose, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":other", other, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":LENGTH", LENGTH, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":breadth", breadth, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":height", height, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":invoice_no", invoice_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":invoice_date", invoice_date, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":invoice_value", invoice_value, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":surcharge_per", surcharge_per, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":pvt_mark", pvt_mark, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":remarks", remarks, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":st_permit_no", st_permit_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":valid_upto_date", valid_upto_date, OracleMappingType.Varchar2, ParameterDirection.Input);

dbPara.Add(":oct_flag", oct_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":lcl_flag", lcl, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":com_flag", com, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":bil_flag", bil_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":mr_no", mr_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":mr_date", mr_date, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":branch_branch_code_may", branch_branch_code_may, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":customer_cust_code", customer_cust_code, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":customer_branch_branch_code", customer_branch_branch_code, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":branch_branch_code_must", branch_branch_code_must, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":epms_resmast_emp_code", epms_resmast_emp_code, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":goods_det_goods_code", goods_det_goods_code, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":door_dly_town_name", door_dly_town_name, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":insurance_insurance_co_code", insurance_insurance_co_code, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":bank_flag", bank_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":cnee_address", cnee_address, OracleMappingType.Varchar2, ParameterDirection.Input);
// The consignee phone travels as a number (Double), not as text. Leading zeros are already gone
// before binding, and digits beyond about 15 to 16 significant places cannot be held exactly by a
// double.
dbPara.Add(":cnee_phone", cnee_phone, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":goods_det_goods_grp_goods_grou", goods_det_goods_grp_goods_grou, OracleMappingType.Int32, ParameterDirection.Input);
// The value sent is cee_code, the result of the "0" check above, not the raw cnee_code argument.
dbPara.Add(":cnee_code", cee_code, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":contract_no", contract_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":purchase_order_date", purchase_order_date, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":purchase_order_no", purchase_order_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":sales_order_date", sales_order_date, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":sales_order_no", sales_order_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":cnee_name", cnee_name, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":topay_conv", topay_conv, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":addr_sr_no", addr_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":commu_sr_no", commu_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":dly_addr_sr_no", dly_addr_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":dly_commu_sr_no", dly_commu_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":cust_addr_sr_no", cust_addr_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":cust_commu_sr_no", cust_commu_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
// tot_pkgs and tot_freight are passed through as computed by the caller; this method does not
// derive them from the individual counts or charges.
dbPara.Add(":tot_pkgs", tot_pkgs, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":tot_freight", tot_freight, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":route_code", route_code, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":cnee_addr_sr_no", cnee_addr_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":cnee_commu_sr_no", cnee_commu_sr_no, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":cfm_flag", cfm_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":uro_basis", uro_basis, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":rebook_amt", rebook_amt, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":first_ucg_notice", first_ucg_notice, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":second_ucg_notice", second_ucg_notice, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":ucg_notice_yn", ucg_notice_yn, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":ucg_notice_yn2", ucg_notice_yn2, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":rebook_hand", rebook_hand, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":region_code", region_code, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":controlling_code", controlling_code, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":ac_center_code", ac_center_code, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":aud_branch_type", aud_branch_type, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":aud_user", aud_user, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":aud_date", aud_date, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":aud_branch", aud_branch, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":print_flag", print_flag, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":transit_time", transit_time, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":cbs_branch", cbs_branch, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":cn_type", cn_type, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":goods_desc", goods_desc, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":stax_consignee_ind", stax_consignee_ind, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":stax_rule_code", stax_rule_code, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":cnee_regd_no", cnee_regd_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":cnee_regd_dated", cnee_regd_dated, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":cnee_e_mail", cnee_e_mail, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":STAX_CONSIGNOR_IND", STAX_CONSIGNOR_IND, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":COD_AMT", COD_AMT, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":COD_FLAG", COD_FLAG, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":WEB_DATE", WEB_DATE, OracleMappingType.Varchar2, ParameterDirection.Input);
// From here the Oracle parameter names differ from the argument names. For example, division_code
// is sent as :DIVISION_CODE, billing_custcode as :BILLING_CUST_CODE and scs_custbranch as
// :SCS_CUST_BRANCH_CODE. When renaming, the parameter string, not the C# name, is what must line
// up with the procedure.
dbPara.Add(":DIVISION_CODE", division_code, OracleMappingType.Int32, ParameterDirection.Input);
dbPara.Add(":BILLING_BRANCH", billing_branch, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":BILLING_CUST_CODE", billing_custcode, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":SCS_CUST_BRANCH_CODE", scs_custbranch, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":SCS_CUST_CODE", scs_custcode, OracleMappingType.Varchar2, ParameterDirection.Input);     
dbPara.Add(":CONSIGNOR_NAME", consignor_name, OracleMappingType.Varchar2, ParameterDirection.Input);    
dbPara.Add(":FROM_BRANCH_NAME", FROM_BRANCH_NAME, OracleMappingType.Varchar2, ParameterDirection.Input);    
dbPara.Add(":TO_BRANCH_NAME", TO_BRANCH_NAME, OracleMappingType.Varchar2, ParameterDirection.Input);
// The charge heads from freight through to IGST are bound as Double, so amounts with paise or
// cents survive. No totals are computed here; each head is passed on as supplied.
dbPara.Add(":FREIGHT_CA01", FREIGHT_CA01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":SURCHARE_CB01", SURCHARE_CB01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":COVER_FOV_CD01_CC01", COVER_FOV_CD01_CC01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":LOCAL_GODOWN_CHARGES_CE01", LOCAL_GODOWN_CHARGES_CE01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":DOOR_DELIVERY_CHARGES_CF01", DOOR_DELIVERY_CHARGES_CF01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":DDACC_CHARGES_CL01", DDACC_CHARGES_CL01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":TOLL_CHARGES_CM01", TOLL_CHARGES_CM01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":COD_CHARGES_CK01", COD_CHARGES_CK01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":S_T_CHARGES_CG01", S_T_CHARGES_CG01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":STATISTICAL_CHARGES_CH01", STATISTICAL_CHARGES_CH01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":MISC_CHARGES_CI01", MISC_CHARGES_CI01, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":LOCAL_COLLECTION_CHARGE_CI02", LOCAL_COLLECTION_CHARGE_CI02, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":CGST_TAX_CCG2", CGST_TAX_CCG2, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":SGST_TAX_CSG1", SGST_TAX_CSG1, OracleMappingType.Double, ParameterDirection.Input);
dbPara.Add(":IGST_TAX_CIG3", IGST_TAX_CIG3, OracleMappingType.Double, ParameterDirection.Input);

// These are the e-way bill fields. ewb_no is sent as :ewbno and ewb_valid_date as :ewb_valid_dt,
// so the argument names and parameter names do not match one for one.
dbPara.Add(":ewbno", ewb_no, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":ewbdt", ewbdt, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":ewb_valid_dt", ewb_valid_date, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":onlinecns", onlinecns, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":tp_bill_brn", tp_bill_brn, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":tp_bill_cust", tp_bill_cust, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":sac_hsn_code", sac_hsn_code, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":multimodal", multimodal, OracleMappingType.Varchar2, ParameterDirection.Input);
dbPara.Add(":paymentat", paymentat, OracleMappingType.Varchar2, ParameterDirection.Input);
// ecnsno is the first argument of the method but is bound last, just before the output parameter.
dbPara.Add(":ecnsno", ecnsno, OracleMappingType.Int32, ParameterDirection.Input);
// This is the only output parameter. The procedure writes its status text here. The size of 1000
// sets the buffer for that text, and the initial value is null because nothing is sent in.
dbPara.Add(":err_msg", null, OracleMappingType.Varchar2, ParameterDirection.Output, 1000);

                // The name has the form package.procedure. It is run with
                // CommandType.StoredProcedure, so no SQL text is built in C#.
                string sp_name = "CP_CNSENTRY_PKG.save_ct_cns";
                // Executes the procedure with no transaction and the default command timeout.
                // Whatever row the query returns is stored in result, but the outcome of the save
                // is decided only from the err_msg output.
                var result =  DbConnection.QueryFirstOrDefault(sp_name, dbPara, null, null, commandType: CommandType.StoredProcedure);
                // Output values are filled in only after the command has executed, so this read
                // must come after the call above.
                var sucessMessage = dbPara.Get<string>("@err_msg");
                // A null message means the procedure did not set err_msg. In that case obj_return
                // is returned with Status_Message untouched.
                if (sucessMessage != null)
                {
                    // Only the first 12 characters are compared, which is the length of "Record
                    // Saved", so text the procedure appends after those words still counts as
                    // success. For example, "Record Saved for CNS 4711" cuts to "Record Saved" and
                    // gives SUCCESS. "Saved" has only 5 characters, so it is kept whole, fails the
                    // match and is passed through. The comparison is case-sensitive, so "record
                    // saved" does not match.
                    string messages = sucessMessage.Length >= 12 ? sucessMessage.Substring(0, 12) : sucessMessage;
                    if (messages == "Record Saved")
                    {
                        // A successful save is reported with the fixed marker "SUCCESS" instead of
                        // the procedure's wording, so callers can test for one value.
                        obj_return.Status_Message = "SUCCESS";
                    }
                    else
                    {
                        // Any other message is returned whole, not just the 12-character prefix
                        // used for the comparison.
                        obj_return.Status_Message = sucessMessage;
                    }
                }
                else
                {
                }
                // The same object is returned on every path that does not throw, whether or not a
                // status was set.
                return obj_return;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                // Callers therefore see Oracle or other errors directly, and no ErrorModelcs is
                // returned in that case.
                throw;
            }
        }
    }
}
