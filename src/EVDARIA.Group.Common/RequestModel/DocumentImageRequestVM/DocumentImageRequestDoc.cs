/*
 * Identifies one document by ACYEAR, TYP, DOCBRN, DOCNO and DOCDT, together with AcntrCode, CbsNo,
 * EntryNo and v_user; every field is a string, so numbers and dates arrive as text.
 */
namespace EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM
{
    public class DocumentImageRequestDoc
    {
        public string ACYEAR { get; set; }
        public string TYP { get; set; }
        public string DOCBRN { get; set; }
        public string DOCNO { get; set; }
        public string DOCDT { get; set; }
        public string AcntrCode { get; set; }
        public string CbsNo { get; set; }
        public string EntryNo { get; set; }
        public string v_user { get; set; }
    }
}
