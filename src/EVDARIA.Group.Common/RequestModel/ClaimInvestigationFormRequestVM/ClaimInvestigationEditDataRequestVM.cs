/*
 * Holds a flat set of fields for one edit, all of them strings, among them Amtloss, Recamt, Incdt
 * and Dlydt, so nothing here converts or checks any value. Most names also appear on
 * ClaimInvestigationSaveRequestVM, but not all, and some are spelled or typed differently, so
 * copying between the two holders needs care field by field.
 */
namespace EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM
{
    public class ClaimInvestigationEditDataRequestVM
    {
        public string Lhctcsno { get; set; }
        public string Clnno { get; set; }
        public string Cnsno { get; set; }
        public string Cnsdt { get; set; }
        public string Risk { get; set; }
        public string Goods { get; set; }
        public string Copy { get; set; }
        public string Ddly { get; set; }
        public string Fn { get; set; }
        public string Inv { get; set; }
        public string Claim { get; set; }
        /// <summary>
        /// ClaimInvestigationSaveRequestVM has Insured but no Ins, so a name-based copy leaves this
        /// value out.
        /// </summary>
        public string Ins { get; set; }
        public string Facts { get; set; }
        /// <summary>
        /// This holder has no Loss, while ClaimInvestigationSaveRequestVM has a double Loss and no
        /// Amtloss; moving a value from this string to a double would need a parse.
        /// </summary>
        public string Amtloss { get; set; }
        public string Fir { get; set; }
        public string Survey { get; set; }
        public string Reason { get; set; }
        public string Recamt { get; set; }
        public string Oth_info { get; set; }
        public string Party { get; set; }
        public string Addr1 { get; set; }
        public string City { get; set; }
        public string Addr3 { get; set; }
        public string Regn { get; set; }
        public string Cntr { get; set; }
        public string Locl1 { get; set; }
        public string Locl2 { get; set; }
        public string Root { get; set; }
        public string Loca1 { get; set; }
        public string Loca2 { get; set; }
        public string Photo { get; set; }
        public string Os { get; set; }
        public string Cust { get; set; }
        public string Bill { get; set; }
        public string Visit { get; set; }
        public string measure { get; set; }
        public string Rcvry { get; set; }
        public string Salvage { get; set; }
        /// <summary>
        /// Named Int_ext here but Intext on ClaimInvestigationSaveRequestVM, so code copying
        /// between the two must map it by hand.
        /// </summary>
        public string Int_ext { get; set; }
        public string Lgnusr { get; set; }
        public string Srno { get; set; }
        public string Ins_cust { get; set; }
        public string Buss { get; set; }
        public string Incdt { get; set; }
        public string Frght { get; set; }
        public string Arvl_dt { get; set; }
        public string Dlydt { get; set; }
        public string Frt_rcvd { get; set; }
        /// <summary>
        /// Present only here; ClaimInvestigationSaveRequestVM has no Local.
        /// </summary>
        public string Local { get; set; }
        /// <summary>
        /// Spelled Rcvd_dt here, while ClaimInvestigationSaveRequestVM has Recv_dt instead.
        /// </summary>
        public string Rcvd_dt { get; set; }
        public string ActPkgDly { get; set; }
        public string ActWtDly { get; set; }
        public string policy_no { get; set; }
    }
}
