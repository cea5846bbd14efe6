/*
 * Nests the result types for document images as classes scoped by an outer class with no members
 * of its own. They include lookup lists for service, division, document type and CBSNO values,
 * image rows keyed by PANNO and SRVCCD, and per-kind document rows that each pair a number with a
 * date or entry and an IMGPATH. Every list wrapper couples its rows with an ErrorModelcs slot.
 * Nothing in these types ties a list to a requested kind, and each list is independent and may be
 * null.
 */
using System.Collections.Generic;

namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel
{
    public class DocumentImageResponeVM
    {
        /// <summary>
        /// Image row keyed by PANNO and SRVCCD, with the stored IMGPATH held as text.
        /// </summary>
        public class DocumentImageResponeImgData
        {
            public string PANNO { get; set; }
            public string SRVCCD { get; set; }
            public string IMGPATH { get; set; }
        }
        /// <summary>
        /// Wraps image rows as documentImages together with an ErrorModelcs slot.
        /// </summary>
        public class DocumentImageResponeImgDataList
        {
            public ErrorModelcs Error { get; set; }
            public List<DocumentImageResponeImgData> documentImages { get; set; }
        }
        /// <summary>
        /// Service row of SRVCCD and SRVCNM; its SRVCCD has the same name and string type as the
        /// field on the image rows.
        /// </summary>
        public class DocumentImageResponePanService
        {
            public string SRVCCD { get; set; }
            public string SRVCNM { get; set; }
        }
        public class DocumentImageResponePanServiceList
        {
            public ErrorModelcs Error { get; set; }
            public List<DocumentImageResponePanService> panServices { get; set; }
        }
        public class DocumentImageResponeDivCode
        {
            public string DIVCD { get; set; }
            public string DIVNM { get; set; }
        }
        /// <summary>
        /// Division lookup list of DIVCD and DIVNM rows beside an ErrorModelcs slot.
        /// </summary>
        public class DocumentImageResponeDivCodeList
        {
            public ErrorModelcs Error { get; set; }
            public List<DocumentImageResponeDivCode> divCodes { get; set; }
        }
        /// <summary>
        /// Carries only a CBSNO string.
        /// </summary>
        public class DocumentImageResponeCBSno
        {
            public string CBSNO { get; set; }
        }
        public class DocumentImageResponeCBSnoList
        {
            public ErrorModelcs Error { get; set; }
            public List<DocumentImageResponeCBSno> cBSnos { get; set; }
        }
        /// <summary>
        /// Detail row that adds ENTRYNO and ACCODE to a CBSNO; ACCODE does not appear on the
        /// image-bearing DocumentImageResponeDocCbs row.
        /// </summary>
        public class DocumentImageResponeCBSDtl
        {
            public string CBSNO { get; set; }
            public string ENTRYNO { get; set; }
            public string ACCODE { get; set; }
        }
        public class DocumentImageResponeCBSDtlList
        {
            public ErrorModelcs Error { get; set; }
            public List<DocumentImageResponeCBSDtl> cBSDtls { get; set; }
        }
        /// <summary>
        /// Generic document row of DOCNO, DOCDT and IMGPATH; the kinds below follow the same
        /// number, date and path pattern under their own field names.
        /// </summary>
        public class DocumentImageResponeDoc
        {
            public string DOCNO { get; set; }
            public string DOCDT { get; set; }
            public string IMGPATH { get; set; }
        }
        /// <summary>
        /// Uses VNO and VDATE in place of the DOCNO and DOCDT names.
        /// </summary>
        public class DocumentImageResponeDocCvDv
        {
            public string VNO { get; set; }
            public string VDATE { get; set; }
            public string IMGPATH { get; set; }
        }
        public class DocumentImageResponeDocJobc
        {
            public string JOBCNO { get; set; }
            public string JOBCDT { get; set; }
            public string IMGPATH { get; set; }
        }
        public class DocumentImageResponeDocTcs
        {
            public string TCSNO { get; set; }
            public string TCSDT { get; set; }
            public string IMGPATH { get; set; }
        }
        public class DocumentImageResponeDocBcs
        {
            public string BCSNO { get; set; }
            public string BCSDT { get; set; }
            public string IMGPATH { get; set; }
        }
        public class DocumentImageResponeDocLhc
        {
            public string LHCNO { get; set; }
            public string LHCDT { get; set; }
            public string IMGPATH { get; set; }
        }
        public class DocumentImageResponeDocMr
        {
            public string MRNO { get; set; }
            public string MRDT { get; set; }
            public string IMGPATH { get; set; }
        }
        /// <summary>
        /// Unlike the other document rows, this one pairs CBSNO with ENTRYNO instead of a date
        /// before IMGPATH.
        /// </summary>
        public class DocumentImageResponeDocCbs
        {
            public string CBSNO { get; set; }
            public string ENTRYNO { get; set; }
            public string IMGPATH { get; set; }
        }
        /// <summary>
        /// Holds eight independent lists, one per document row kind; none is initialized here, so
        /// an unassigned list reads as null rather than empty.
        /// </summary>
        public class DocumentImageResponeDocList
        {
            public ErrorModelcs Error { get; set; }
            public List<DocumentImageResponeDoc> documentImageResponeDocs { get; set; }
            public List<DocumentImageResponeDocCvDv> documentImageResponeDocCvDvs { get; set; }
            public List<DocumentImageResponeDocJobc> documentImageResponeDocJobcs { get; set; }
            public List<DocumentImageResponeDocTcs> documentImageResponeDocTcs { get; set; }
            public List<DocumentImageResponeDocBcs> documentImageResponeDocBcs { get; set; }
            public List<DocumentImageResponeDocLhc> documentImageResponeDocLhcs { get; set; }
            public List<DocumentImageResponeDocMr> documentImageResponeDocMrs { get; set; }
            public List<DocumentImageResponeDocCbs> documentImageResponeDocCbs { get; set; }
        }
        /// <summary>
        /// Document type lookup row: a DOCTYP code and a DOCNM name.
        /// </summary>
        public class DocumentImageResponeDocType
        {
            public string DOCTYP { get; set; }
            public string DOCNM { get; set; }
        }
        /// <summary>
        /// Returns the document type rows with an ErrorModelcs slot.
        /// </summary>
        public class DocumentImageResponeDocTypeList
        {
            public ErrorModelcs Error { get; set; }
            public List<DocumentImageResponeDocType> documentImageResponeDocTypes { get; set; }
        }
    }
}
