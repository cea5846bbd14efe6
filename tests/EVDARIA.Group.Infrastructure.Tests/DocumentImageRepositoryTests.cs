/*
 * Exercises the document image repository against handlers for procedures of the CP_DOC_IMG
 * package. The handlers build rows or messages from the inputs they receive, so each assertion
 * shows how request fields map to procedure inputs and how rows come back into typed lists.
 * Document lookups land in one list per document type. Print and verify send only inputs, and an
 * error written by a procedure shows up in Error or the status message instead of rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.DocumentImageRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class DocumentImageRepositoryTests : RepositoryTests<IDocumentImageRepository>
    {
        /// <summary>
        /// Every field holds a distinct value, so the joined inputs checked below reveal both the
        /// values and their order; only the type changes between calls.
        /// </summary>
        private static DocumentImageRequestDoc Doc(string typ) => new DocumentImageRequestDoc
        { ACYEAR = "2026", TYP = typ, DOCBRN = "BOM", DOCNO = "7", DOCDT = "01-12-2026", AcntrCode = "A1", CbsNo = "C1", EntryNo = "E1", v_user = "u" };

        [Fact]
        public void ImagesServicesDivisionsAndCbs()
        {
            // The row echoes V_PAN, V_SRVC and DIVCD, which proves that panNumber, serviceCode and
            // divisionCode feed those inputs.
            OracleStandIn.Register("CP_DOC_IMG.IMG_DATA", c => new[] { new[] { new { PANNO = c["V_PAN"], SRVCCD = c["V_SRVC"], IMGPATH = $"/{c["DIVCD"]}/a.jpg" } } });
            OracleStandIn.Register("CP_DOC_IMG.PAN_SERVICE", c => new[] { new[] { new { SRVCCD = Inputs(c, "V_PAN", "DIVCD"), SRVCNM = "Transport" } } });
            // Two rows with no inputs read check that the division list keeps the order the
            // procedure returns.
            OracleStandIn.Register("CP_DOC_IMG.DIV_DATA", c => new[] { new[] { new { DIVCD = "4", DIVNM = "SCS" }, new { DIVCD = "5", DIVNM = "Sea" } } });
            OracleStandIn.Register("CP_DOC_IMG.CBS_NO_DATA", c => new[] { new[] { new { CBSNO = Inputs(c, "V_ACCODE", "V_BRANCH") } } });
            OracleStandIn.Register("CP_DOC_IMG.CBS_DTL_DATA", c => new[] { new[] { new { CBSNO = c["V_CBSNO"], ENTRYNO = c["V_ENTRYNO"], ACCODE = Inputs(c, "V_ACCODE", "V_ACYEAR") } } });

            var image = repository.getDocumentImageResponeImgData(new DocumentImageRequestImgDataReq { panNumber = "PAN1", serviceCode = "S1", divisionCode = "4" }).documentImages.Single();
            Assert.Equal(("PAN1", "S1", "/4/a.jpg"), (image.PANNO, image.SRVCCD, image.IMGPATH));
            Assert.Equal("PAN1|4", repository.getDocumentImagePanServiceData(new DocumentImageRequestPanSerReq { panNumber = "PAN1", divisionCode = "4" }).panServices.Single().SRVCCD);
            Assert.Equal(new[] { "SCS", "Sea" }, repository.getDocumentImageDivCodeData(new DocumentImageRequestDivCodeReq()).divCodes.Select(d => d.DIVNM));
            Assert.Equal("AC9|BOM", repository.getDocumentImageCBSNoData(new DocumentImageRequestCBSnoReq { acCode = "AC9", branchCode = "BOM" }).cBSnos.Single().CBSNO);
            var dtl = repository.getDocumentImageCBSDtlData(new DocumentImageRequestCBSDtlReq { acyear = "2026", acCode = "AC9", cbsNo = "C1", entryNo = "E1" }).cBSDtls.Single();
            Assert.Equal(("C1", "E1", "AC9|2026"), (dtl.CBSNO, dtl.ENTRYNO, dtl.ACCODE));
        }

        [Fact]
        public void DocumentsReadIntoTheListOfTheirType()
        {
            OracleStandIn.Register("CP_DOC_IMG.get_docV", c =>
            {
                // Every document number column holds the same nine joined inputs, so whichever
                // list the type selects, its one field shows all of them in order.
                var v = Inputs(c, "TYP", "ACYEAR", "DOCBRN", "DOCNO", "DOCDT", "V_ACNTR", "V_CBSNO", "V_ENTRYNO", "v_user");
                return new[] { new[] { new { BCSNO = v, MRNO = v, LHCNO = v, TCSNO = v, JOBCNO = v, VNO = v, CBSNO = v, DOCNO = v } } };
            });
            OracleStandIn.Register("CP_DOC_IMG.DOC_TYPE", c => new[] { new[] { new { DOCTYP = c["TYP"], DOCNM = Inputs(c, "ACYEAR", "DOCBRN", "DOCNO", "DOCDT") } } });
            // Expected joined inputs for a type, built from the values Doc sets; V("MR") is MR
            // followed by year, branch, number, date, A1, C1, E1 and u.
            string V(string typ) => typ + "|2026|BOM|7|01-12-2026|A1|C1|E1|u";

            Assert.Equal(V("BCS"), repository.DocumentImageDoc(Doc("BCS")).documentImageResponeDocBcs.Single().BCSNO);
            Assert.Equal(V("MR"), repository.DocumentImageDoc(Doc("MR")).documentImageResponeDocMrs.Single().MRNO);
            Assert.Equal(V("LHC"), repository.DocumentImageDoc(Doc("LHC")).documentImageResponeDocLhcs.Single().LHCNO);
            Assert.Equal(V("TCS"), repository.DocumentImageDoc(Doc("TCS")).documentImageResponeDocTcs.Single().TCSNO);
            Assert.Equal(V("JOBC"), repository.DocumentImageDoc(Doc("JOBC")).documentImageResponeDocJobcs.Single().JOBCNO);
            Assert.Equal(V("DV"), repository.DocumentImageDoc(Doc("DV")).documentImageResponeDocCvDvs.Single().VNO);
            Assert.Equal(V("CBS"), repository.DocumentImageDoc(Doc("CBS")).documentImageResponeDocCbs.Single().CBSNO);
            // A type with no list of its own goes into documentImageResponeDocs, and the typed
            // lists stay null rather than empty.
            var other = repository.DocumentImageDoc(Doc("BILL"));
            Assert.Equal(V("BILL"), other.documentImageResponeDocs.Single().DOCNO);
            Assert.Null(other.documentImageResponeDocBcs);
            var type = repository.DocumentImageDocType(Doc("MR")).documentImageResponeDocTypes.Single();
            Assert.Equal(("MR", "2026|BOM|7|01-12-2026"), (type.DOCTYP, type.DOCNM));
        }

        [Fact]
        public void PrintAndVerifySendTheirInputs()
        {
            var seen = new List<string>();
            // These procedures return no cursor, so the handlers return null. When no error output
            // is set, the repository's status message stays null.
            OracleStandIn.Register("CP_DOC_IMG.get_docP", c => { seen.Add(Inputs(c, "ACYEAR", "TYP", "DOCBRN", "DOCNO", "DOCDT", "V_ACNTR", "V_CBSNO", "V_ENTRYNO", "v_user")); return null; });
            OracleStandIn.Register("CP_DOC_IMG.DOC_VER_UNVER", c => { seen.Add(Inputs(c, "V_FLAG", "V_REMARK", "V_BY", "BRN_CD", "VNO", "V_TYPR", "ACYR", "V_MONTH", "V_DATE")); return null; });

            Assert.Null(repository.DocumentImageDocP(Doc("MR")).Status_Message);
            // Two rows to verify are sent in one call with each field as an array, and Inputs
            // joins each array with commas, so V_FLAG arrives as V1,V2.
            var rows = new[] { "1", "2" }.Select(i => new DocumentImageRequestImgVerifyunverity1 { V_FLAG = "V" + i, V_REMARK = "R" + i, V_BY = "U", BRN_CD = "BOM", VNO = i, V_TYPR = "MR", ACYR = "2026", V_MONTH = "12", V_DATE = "0" + i }).ToList();
            Assert.Null(repository.DocumentImageVerify(new DocumentImageRequestImgVerifyunverity { DocumentImageRequestImgVerifyunverity1v = rows }).Status_Message);

            // Exactly two recorded calls show that print called its procedure once and that verify
            // sent both rows in a single call.
            Assert.Equal(new[] { "2026|MR|BOM|7|01-12-2026|A1|C1|E1|u", "V1,V2|R1,R2|U,U|BOM,BOM|1,2|MR,MR|2026,2026|12,12|01,02" }, seen);
        }

        [Fact]
        public void ErrorsFromTheProcedures()
        {
            // Query procedures report through MSG and still return a row. foreach gives each
            // iteration its own name variable, so every closure puts its own procedure name in the
            // message.
            foreach (var name in new[] { "IMG_DATA", "PAN_SERVICE", "DIV_DATA", "CBS_NO_DATA", "CBS_DTL_DATA" })
                OracleStandIn.Register("CP_DOC_IMG." + name, c => { c["MSG"] = "no " + name; return new[] { new[] { new { DIVCD = "x" } } }; });
            // The document procedures write their error to p_error instead of MSG.
            foreach (var name in new[] { "get_docV", "DOC_TYPE", "get_docP", "DOC_VER_UNVER" })
                OracleStandIn.Register("CP_DOC_IMG." + name, c => { c["p_error"] = "bad " + name; return null; });

            Assert.Equal("no IMG_DATA", repository.getDocumentImageResponeImgData(new DocumentImageRequestImgDataReq()).Error.Status_Message);
            Assert.Equal("no PAN_SERVICE", repository.getDocumentImagePanServiceData(new DocumentImageRequestPanSerReq()).Error.Status_Message);
            var divisions = repository.getDocumentImageDivCodeData(new DocumentImageRequestDivCodeReq());
            Assert.Equal("no DIV_DATA", divisions.Error.Status_Message);
            // Rows returned next to an error message are dropped, which leaves the division list
            // null.
            Assert.Null(divisions.divCodes);
            Assert.Equal("no CBS_NO_DATA", repository.getDocumentImageCBSNoData(new DocumentImageRequestCBSnoReq()).Error.Status_Message);
            Assert.Equal("no CBS_DTL_DATA", repository.getDocumentImageCBSDtlData(new DocumentImageRequestCBSDtlReq()).Error.Status_Message);
            var docs = repository.DocumentImageDoc(Doc("MR"));
            Assert.Equal("bad get_docV", docs.Error.Status_Message);
            Assert.Null(docs.documentImageResponeDocMrs);
            Assert.Equal("bad DOC_TYPE", repository.DocumentImageDocType(Doc("MR")).Error.Status_Message);
            Assert.Equal("bad get_docP", repository.DocumentImageDocP(Doc("MR")).Status_Message);
            Assert.Equal("bad DOC_VER_UNVER", repository.DocumentImageVerify(new DocumentImageRequestImgVerifyunverity()).Status_Message);

            // An exception thrown by the procedure is not caught: it reaches the caller with its
            // message unchanged.
            OracleStandIn.Register("CP_DOC_IMG.IMG_DATA", c => throw new InvalidOperationException("ORA-00942"));
            Assert.Equal("ORA-00942", Assert.Throws<InvalidOperationException>(() => repository.getDocumentImageResponeImgData(new DocumentImageRequestImgDataReq())).Message);
        }
    }
}
