/*
 * Flat, non-list result for one saved record: party, branch, goods and mail fields as strings, and
 * package count, weights and value as doubles, beside an ErrorModelcs slot.
 */
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.ClaimInvestigationFormResponseVM
{
    public class ClaimInvestigationSaveResponseVM
    {
        public ErrorModelcs Error { get; set; }
        public string Cnsgr { get; set; }
        public string Cnee { get; set; }
        /// <summary>
        /// The four numeric fields are doubles, so an unset instance reads 0 for them rather than
        /// null.
        /// </summary>
        public double Totpkgs { get; set; }
        public double Chgwt { get; set; }
        public double Grswt { get; set; }
        public double Gvalue { get; set; }
        public string Grp_desc { get; set; }
        public string Gds_desc { get; set; }
        public string Goods { get; set; }
        public string Issuebr { get; set; }
        public string Cnsbr { get; set; }
        public string Ccmail { get; set; }
        public string Tomail { get; set; }
        public string DlyBrn { get; set; }
        public string Cust_Name { get; set; }
    }
}
