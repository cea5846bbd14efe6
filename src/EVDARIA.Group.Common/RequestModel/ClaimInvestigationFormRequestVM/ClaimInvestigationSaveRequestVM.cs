/*
 * Holds every value of one save as a flat object. Loss is a double, and everything else is a
 * string, dates and amounts included, so nothing here parses them. It carries fields the edit
 * holder lacks, among them DivisionCode, Bkgbrn, Dly, Issue, Mrno, Mrdt, Revd, Partycd, Typ and
 * CHASIS, so an edit object alone can't fill every field of a save object.
 */
namespace EVDARIA.Group.Common.RequestModel.ClaimInvestigationFormRequestVM
{
    public class ClaimInvestigationSaveRequestVM
    {
        public string DivisionCode { get; set; }
        public string Lhctcsno { get; set; }
        public string Clnno { get; set; }
        public string Cnsno { get; set; }
        public string Cnsdt { get; set; }
        public string Bkgbrn { get; set; }
        public string Dly { get; set; }
        public string Issue { get; set; }
        public string Risk { get; set; }
        public string Goods { get; set; }
        public string Copy { get; set; }
        public string Insured { get; set; }
        public string Ddly { get; set; }
        public string Fn { get; set; }
        public string Inv { get; set; }
        public string Claim { get; set; }
        public string Facts { get; set; }
        /// <summary>
        /// A double that reads 0 when unset, so a missing loss and a zero loss look the same;
        /// Recamt stays a string.
        /// </summary>
        public double Loss { get; set; }
        public string Fir { get; set; }
        public string Survey { get; set; }
        public string Mrno { get; set; }
        public string Mrdt { get; set; }
        public string Revd { get; set; }
        public string Reason { get; set; }
        public string Recamt { get; set; }
        public string Oth_info { get; set; }
        /// <summary>
        /// ClaimInvestigationEditDataRequestVM spells its property Rcvd_dt and has no Recv_dt.
        /// </summary>
        public string Recv_dt { get; set; }
        public string Party { get; set; }
        public string Addr1 { get; set; }
        public string City { get; set; }
        public string Addr3 { get; set; }
        public string Partycd { get; set; }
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
        /// ClaimInvestigationEditDataRequestVM has Int_ext and no Intext.
        /// </summary>
        public string Intext { get; set; }
        public string Lgnusr { get; set; }
        public string Srno { get; set; }
        public string Ins_cust { get; set; }
        public string Buss { get; set; }
        public string Incdt { get; set; }
        public string Frght { get; set; }
        public string Arvl_dt { get; set; }
        public string Dlydt { get; set; }
        public string Frt_rcvd { get; set; }
        public string Typ { get; set; }
        public string ActPkgDly { get; set; }
        public string ActWtDly { get; set; }
        public string policy_no { get; set; }
        /// <summary>
        /// Only this holder has CHASIS; ClaimInvestigationChasisNoRequestVM carries CnsNo and
        /// CnsDate, not a CHASIS value.
        /// </summary>
        public string CHASIS { get; set; }
    }
}
