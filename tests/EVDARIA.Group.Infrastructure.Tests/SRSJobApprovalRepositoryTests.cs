using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.SRSJobApprovalRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class SRSJobApprovalRepositoryTests : RepositoryTests<ISRSJobApprovalRepository>
    {
        [Fact]
        public void CostDocumentsFleetAndJobsOfALorry()
        {
            // The arguments are the procedure name, the input parameters echoed into the first
            // column, then one comma list of columns per cursor.
            Register("CP_SRS_JOB_APPRVL.GET_APPV_COST", "LRYNO", "LRYNO,COST");
            Register("CP_SRS_JOB_APPRVL.GET_DOC", "DIV_CODE,FLTBRN,DOCNO,DOCDT", "DOCNO,DOCDT");
            Register("CP_SRS_JOB_APPRVL.GET_FLTBRN", "LGNBRN", "FLTBRN,BRNNM");
            Register("CP_SRS_JOB_APPRVL.GET_FLTDTL", "RTYPE,LGNBRN,JOBNO,JOB_BRN", "JOBNO,JOB_BRN,LRYNO");
            Register("CP_SRS_JOB_APPRVL.GET_JOBGRP", "JOBNO,JOBDT", "JOBNO,JOBGRP");
            Register("CP_SRS_JOB_APPRVL.GET_JOBDTL", "RTYPE,JOBNO,JOB_BRN,PUSER", "JOBNO,JOB_BRN,JOBDT");
            Register("CP_SRS_JOB_APPRVL.GET_JOBHIS", "LRYNO", "LRYNO,JOBNO,JOBDT");

            var cost = repository.GetSRSJobAppCost(new SRSJobAppCost { LRYNO = "MH01" });
            // DIV_CODE is numeric, and it appears as "4" in the echoed first column.
            var doc = repository.GetSRSJobAppDoc(new SRSJobAppDoc { DIV_CODE = 4, FLTBRN = "BOM", DOCNO = "D1", DOCDT = "01-12-2026" }).sRSJobAppDocDatas.Single();
            var branch = repository.GetSRSJobAppFleetBranch(new SRSJobAppFleetBranch { LGNBRN = "BOM" }).sRSJobAppFleetBranchDatas.Single();
            var fleet = repository.GetSRSJobAppFleetDetails(new SRSJobAppFleetDetail { RTYPE = "A", LGNBRN = "BOM", JOBNO = "J1", JOB_BRN = "DEL" }).sRSJobAppFleetDetailDatas.Single();
            var item = repository.GetSRSJobAppItemDetail(new SRSJobAppItemDetails { JOBNO = "J1", JOBDT = "01-12-2026" });
            var job = repository.GetSRSJobAppJobDetails(new SRSJobAppJobDetail { RTYPE = "A", JOBNO = "J1", JOB_BRN = "DEL", PUSER = "U1" }).sRSJobAppJobDetailDatas.Single();
            var history = repository.GetSRSJobAppJobHistory(new SRSJobAppJobHistory { LRYNO = "MH02" }).sRSJobAppJobHistoryDatas.Single();

            Assert.Equal(("MH01", "COST", "SUCCESS", "200"), (cost.sRSJobAppCostDatas.Single().LRYNO, cost.sRSJobAppCostDatas[0].COST, cost.Error.Status_Message, cost.Error.Status_Code));
            // The first column echoes the four inputs in parameter order, while DOCDT simply holds
            // its own column name.
            Assert.Equal(("4|BOM|D1|01-12-2026", "DOCDT"), (doc.DOCNO, doc.DOCDT));
            Assert.Equal(("BOM", "BRNNM"), (branch.FLTBRN, branch.BRNNM));
            Assert.Equal(("A|BOM|J1|DEL", "JOB_BRN", "LRYNO"), (fleet.JOBNO, fleet.JOB_BRN, fleet.LRYNO));
            // The item detail call maps to GET_JOBGRP. JOBGRP holding "JOBGRP" shows that this
            // column is read by name.
            Assert.Equal(("J1|01-12-2026", "JOBGRP", "200"), (item.sRSJobAppItemDetailDatas.Single().JOBNO, item.sRSJobAppItemDetailDatas[0].JOBGRP, item.Error.Status_Code));
            Assert.Equal(("A|J1|DEL|U1", "JOB_BRN", "JOBDT"), (job.JOBNO, job.JOB_BRN, job.JOBDT));
            Assert.Equal(("MH02", "JOBNO", "JOBDT"), (history.LRYNO, history.JOBNO, history.JOBDT));
        }

        [Fact]
        public void RegionsCentresItemsRatesAndImages()
        {
            // These procedures are registered under a lowercase package name, unlike those in the
            // first test.
            Register("cp_srs_job_apprvl.GET_RGN", "DIVCD,FLTBRN", "REGNCD,REGNNM");
            Register("cp_srs_job_apprvl.GET_CNTR", "REGN", "CNTRCD,CNTRNM");
            Register("cp_srs_job_apprvl.GET_ITEMDESC", "JOBGRP", "ITMCD,ITMDES");
            Register("cp_srs_job_apprvl.GET_RATE", "ITMCD,FLAG", "ITMCD,RATE");
            Register("cp_srs_job_apprvl.IMAGE_URL", "COMPCODE,DIVCD,DOCTYP,DOCNO,DOCBRN,DOCDT", "DOCNO,IMGURL");

            var region = repository.GetSRSJobAppRegions(new SRSJobAppRegion { DIVCD = "4", FLTBRN = "BOM" }).sRSJobAppREGNDatas.Single();
            var centre = repository.GetSRSJobAppControllings(new SRSJobAppControlling { REGN = "W" }).sRSJobAppCNTRLDatas.Single();
            var item = repository.GetSRSJobAppItemDesc(new SRSJobAppItemDesc { JOBGRP = "G1" }).sRSJobAppItemDescDatas.Single();
            var rate = repository.GetSRSJobAppRate(new SRSJobAppRate { ITMCD = "I1", FLAG = "L" }).sRSJobAppRateDatas.Single();
            // COMPCODE and DIVCD are numbers, and the echoed "1|4|JC|D1|BOM|01-12-2026" shows all
            // six inputs arriving in order.
            var image = repository.GetSRSJobAppImgUrl(new SRSJobAppImgUrl { COMPCODE = 1, DIVCD = 4, DOCTYP = "JC", DOCNO = "D1", DOCBRN = "BOM", DOCDT = "01-12-2026" }).sRSJobAppImgUrlDatas.Single();

            Assert.Equal(("4|BOM", "REGNNM"), (region.REGNCD, region.REGNNM));
            Assert.Equal(("W", "CNTRNM"), (centre.CNTRCD, centre.CNTRNM));
            Assert.Equal(("G1", "ITMDES"), (item.ITMCD, item.ITMDES));
            Assert.Equal(("I1|L", "RATE"), (rate.ITMCD, rate.RATE));
            Assert.Equal(("1|4|JC|D1|BOM|01-12-2026", "IMGURL"), (image.DOCNO, image.IMGURL));
        }

        [Fact]
        public void UpperLimitsFromTwoCursors()
        {
            // Two cursor column lists mean the procedure returns two cursors, and the result fills
            // one list from each.
            Register("CP_SRS_JOB_APPRVL.GETSRSJOBUPPERLIMIT", "BRNCD", "BRNCD,UPPERLIMIT", "BRNCD,UPPERLIMIT");

            var result = repository.GetSRSJobAppUpperLimit(new SRSJobAppUpperLimit { BRNCD = "BOM" });

            // UPPERLIMIT is checked only on the first list; the second list is checked by BRNCD
            // alone.
            Assert.Equal(("BOM", "UPPERLIMIT"), (result.sRSJobAppUpperLimit1Datas.Single().BRNCD, result.sRSJobAppUpperLimit1Datas[0].UPPERLIMIT));
            Assert.Equal("BOM", result.sRSJobAppUpperLimit2Datas.Single().BRNCD);
            Assert.Equal(("SUCCESS", "200"), (result.Error.Status_Message, result.Error.Status_Code));
        }

        [Fact]
        public void ApproveOrReject()
        {
            string got = null;
            // Captures the header fields followed by the detail fields. No output is set, so the
            // save is expected to report SUCCESS/200.
            OracleStandIn.Register("CP_SRS_JOB_APPRVL.APP_REJ_PROC", call => { got = Got(call, "FLAG,ROLETYP,USER,JOBNO,JOBBRN,JOBDT,LRYNO,SRNO,RMAMT,RMRATE,RMQTY,REMRK,DTLFLG"); return null; });
            // The two detail rows are filled with different arguments, 1 and 2.
            var request = Fill<SRSJobAppRejSave>();
            request.sRSJobAppRejs = new List<SRSJobAppRej> { Fill<SRSJobAppRej>(1), Fill<SRSJobAppRej>(2) };

            var result = repository.SaveSRSJobApproveReject(request);

            // The expected string is the header's Values, a bar, then the Values of both detail
            // rows together. All of them reach one procedure call.
            Assert.Equal(Values(request) + "|" + Values(request.sRSJobAppRejs.ToArray()), got);
            Assert.Equal(("SUCCESS", "200"), (result.Status_Message, result.Status_Code));
        }

        [Fact]
        public void MessagesNoRowsAndFailures()
        {
            // A null return with ERRMSG leaves the cost list null and gives code 202.
            OracleStandIn.Register("CP_SRS_JOB_APPRVL.GET_APPV_COST", call => { call["ERRMSG"] = "Lorry " + call["LRYNO"] + " unknown"; return null; });
            OracleStandIn.Register("CP_SRS_JOB_APPRVL.GET_JOBGRP", call => new[] { Array.Empty<object>().Select(_ => new { JOBNO = "" }) });
            // Two empty cursors, one per list, give No Data Found/201 and a null first list.
            OracleStandIn.Register("CP_SRS_JOB_APPRVL.GETSRSJOBUPPERLIMIT", call => Enumerable.Range(0, 2).Select(_ => Array.Empty<object>().Select(o => new { BRNCD = "" })).ToList());
            // The save reports through MSG, and the expected code for that is 404, not 202.
            OracleStandIn.Register("CP_SRS_JOB_APPRVL.APP_REJ_PROC", call => { call["MSG"] = "Already approved"; return null; });
            // GET_RATE throws, so the rate call is made only inside Assert.Throws, after the other
            // calls.
            OracleStandIn.Register("cp_srs_job_apprvl.GET_RATE", call => throw new InvalidOperationException("ORA-06502"));

            var cost = repository.GetSRSJobAppCost(new SRSJobAppCost { LRYNO = "X" });
            var items = repository.GetSRSJobAppItemDetail(new SRSJobAppItemDetails());
            var limits = repository.GetSRSJobAppUpperLimit(new SRSJobAppUpperLimit());
            var save = repository.SaveSRSJobApproveReject(new SRSJobAppRejSave());

            Assert.Equal(("Lorry X unknown", "202"), (cost.Error.Status_Message, cost.Error.Status_Code));
            Assert.Null(cost.sRSJobAppCostDatas);
            Assert.Equal(("No Data Found", "201"), (items.Error.Status_Message, items.Error.Status_Code));
            Assert.Null(items.sRSJobAppItemDetailDatas);
            Assert.Equal(("No Data Found", "201"), (limits.Error.Status_Message, limits.Error.Status_Code));
            Assert.Null(limits.sRSJobAppUpperLimit1Datas);
            Assert.Equal(("Already approved", "404"), (save.Status_Message, save.Status_Code));
            Assert.Equal("ORA-06502", Assert.Throws<InvalidOperationException>(() => repository.GetSRSJobAppRate(new SRSJobAppRate())).Message);
        }
    }
}
