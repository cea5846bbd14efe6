using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.SRS_JOB_CARD_CREATIONRequestVM;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class SRS_JOB_CARD_CREATIONRepositoryTests : RepositoryTests<ISRS_JOB_CARD_CREATIONRepository>
    {
        /// <summary>
        /// Package prefix prepended both by the local Register and by the direct OracleStandIn
        /// registrations.
        /// </summary>
        private const string Pkg = "CP_SRS_JOB_CARD_CREATION.";

        /// <summary>
        /// Hides the statically imported Calls.Register inside this class, so lookups are
        /// registered by procedure name alone.
        /// </summary>
        private static void Register(string proc, string inputs, params string[] cursors) => Calls.Register(Pkg + proc, inputs, cursors);

        [Fact]
        public void LorriesGroupsItemsRatesAndJobsToFinalise()
        {
            // Echoes LGNBRN into LRYNO, while VMAKE holds its own column name.
            Register("GET_LRYDTL", "LGNBRN", "LRYNO,VMAKE");
            Register("SRS_GROUP", "TYP,VEHNO", "GRPCD,GRPNM");
            Register("SRS_ITEM", "TYP,GRPCD", "ITMCD,ITMDES");
            Register("GET_RATE", "TYP,ITMCD", "ITMCD,RATEVAL");
            Register("JOBFINL_GETLRY", "BRNCD,DIVCD", "BRNCD,LRYNO");
            Register("JOBFINL_SHOWDTL", "BRNCD,LRYNO", "JOBBRN,JOBCD,JOBDT");

            var lorries = repository.GetSRSJobCardLorryDetail(new SRS_LorryDetailRequestVM { LGNBRN = "BOM" });
            var group = repository.GetSRSJobCardSRS_GroupDetail(new SRS_GroupRequestVM { TYP = "M", VEHNO = "MH01" }).sRS_GroupDatas.Single();
            var item = repository.GetSRSJobCardSRS_ITEMDetail(new SRS_ITEMRequestVM { TYP = "M", GRPCD = "G1" }).sRS_ITEMDatas.Single();
            var rate = repository.GetSRSJobCardSRS_RATEDetail(new SRS_GET_RATERequestVM { TYP = "M", ITMCD = "I1" }).sRS_GET_RATEDatas.Single();
            // DIVCD is a string here, and "BOM|4" shows it follows BRNCD.
            var lorry = repository.ShowJFLSRSLorryDetail(new JFLLoryy { BRNCD = "BOM", DIVCD = "4" }).jFLLorryDatas.Single();
            var job = repository.ShowJFLSRSDataDetail(new JFLShow { BRNCD = "BOM", LRYNO = "MH01" }).jFLShowDatas.Single();

            Assert.Equal(("BOM", "VMAKE", "SUCCESS", "200"), (lorries.sRS_LorryDetailDatas.Single().LRYNO, lorries.sRS_LorryDetailDatas[0].VMAKE, lorries.Error.Status_Message, lorries.Error.Status_Code));
            Assert.Equal(("M|MH01", "GRPNM"), (group.GRPCD, group.GRPNM));
            Assert.Equal(("M|G1", "ITMDES"), (item.ITMCD, item.ITMDES));
            Assert.Equal(("M|I1", "RATEVAL"), (rate.ITMCD, rate.RATEVAL));
            Assert.Equal(("BOM|4", "LRYNO"), (lorry.BRNCD, lorry.LRYNO));
            Assert.Equal(("BOM|MH01", "JOBCD", "JOBDT"), (job.JOBBRN, job.JOBCD, job.JOBDT));
        }

        [Fact]
        public void PickupSheetWithLorryPopupAndHistory()
        {
            OracleStandIn.Register(Pkg + "GET_PKUPSHET", call =>
            {
                // PKPS_NO is read back padded: "42" is expected as "000042", six characters.
                call["PKPS_NO"] = "42";
                // V_KM is numeric and is expected back unchanged as 1200.
                call["V_KM"] = 1200;
                var key = Got(call, "LGNBRN,LRYNO");
                // The cursors come in this order: lorry details, popup jobs, history jobs. Each
                // maps to its own list.
                return new object[] { new[] { new { LRYNO = key, DRVRNM = "Ravi", VMAKE = "Tata" } }, new[] { new { JOBNO = "J1", JOBDT = "01-12-2026" } }, new[] { new { JOBNO = "J0", JOBDT = "01-11-2026" } } };
            });

            var result = repository.GetSRSJobCardPickupSheetDetail(new SRS_PickupSheetRequestVM { LGNBRN = "BOM", LRYNO = "MH01" });

            Assert.Equal(("BOM|MH01", "Ravi", "Tata"), (result.sRS_PickupSheetLorryDatas.Single().LRYNO, result.sRS_PickupSheetLorryDatas[0].DRVRNM, result.sRS_PickupSheetLorryDatas[0].VMAKE));
            Assert.Equal(("J1", "01-12-2026"), (result.sRS_PickupSheetPopupDatas.Single().JOBNO, result.sRS_PickupSheetPopupDatas[0].JOBDT));
            Assert.Equal("J0", result.sRS_PickupSheetHistoryDatas.Single().JOBNO);
            Assert.Equal(("000042", 1200), (result.PKPS_NO, result.V_KM));
            // A full success leaves Error null rather than holding a SUCCESS status.
            Assert.Null(result.Error);
        }

        [Fact]
        public void SaveJobCardAndSubmitFinalisedJobs()
        {
            var got = new List<string>();
            OracleStandIn.Register(Pkg + "SRS_SAVE", call =>
            {
                // The header fields and then the detail fields are captured once for the whole
                // save.
                got.Add(Got(call, "LGNBRN,LRYNO,DIV,PKPS_NO,JOBDT,DRVRNM,VMAKE,VCHASNO,VENGNO,VKM,USER,VTYPE,SUPCODE,SUPNAME,JOBTYP,JOBGRP,ITMCD,ITMDES,STDATE,STTIME,ESTAMT,PROPAMT,ESTTIME,SRNO,QTY,RATEVAL,REVRATE,LABRATE,GST"));
                // The output PKPS_NO is built from the input PKPS_NO, so the result proves the
                // value is read back after the call.
                call["PKPS_NO"] = "P-" + call["PKPS_NO"];
                call["ERRMSG"] = "RECORD SAVED";
                return null;
            });
            // Submit sends JOBBRN, JOBCD and JOBDT, and is compared against both listed jobs'
            // Values together.
            OracleStandIn.Register(Pkg + "JOBFINL_BTNSUBMIT", call => { got.Add(Got(call, "JOBBRN,JOBCD,JOBDT")); call["ERRMSG"] = "Submitted Successfully !"; return null; });
            var save = Fill<SRS_JOB_CARD_SaveRequestVM>();
            save.sRS_JOB_CARD_ArrSaveRequestVMs = new List<SRS_JOB_CARD_ArrSaveRequestVM> { Fill<SRS_JOB_CARD_ArrSaveRequestVM>(1), Fill<SRS_JOB_CARD_ArrSaveRequestVM>(2) };
            var jobs = new JFLSubmitList { jFLSubmits = new List<JFLSubmit> { Fill<JFLSubmit>(1), Fill<JFLSubmit>(2) } };

            var saved = repository.SaveSRSJobCardDetail(save);
            var submitted = repository.SaveJFLSRSData(jobs);

            // got holds the save capture first and the submit capture second, matching the call
            // order.
            Assert.Equal(new[] { Values(save) + "|" + Values(save.sRS_JOB_CARD_ArrSaveRequestVMs.ToArray()), Values(jobs.jFLSubmits.ToArray()) }, got);
            // Both "RECORD SAVED" and "Submitted Successfully !" are expected with code 200.
            Assert.Equal(("P-" + save.PKPS_NO, "RECORD SAVED", "200"), (saved.PKPS_NO, saved.Error.Status_Message, saved.Error.Status_Code));
            Assert.Equal(("Submitted Successfully !", "200"), (submitted.Status_Message, submitted.Status_Code));
        }

        [Fact]
        public void MessagesNoRowsAndFailures()
        {
            OracleStandIn.Register(Pkg + "GET_LRYDTL", call => { call["ERRMSG"] = "Branch " + call["LGNBRN"] + " closed"; return null; });
            OracleStandIn.Register(Pkg + "SRS_GROUP", call => new[] { Array.Empty<object>().Select(_ => new { GRPCD = "" }) });
            // PKPS_NO "7" comes with three empty cursors. It is padded to "000007", the message is
            // No Data Found For History, and the code stays 200.
            OracleStandIn.Register(Pkg + "GET_PKUPSHET", call => { call["PKPS_NO"] = "7"; return Enumerable.Range(0, 3).Select(_ => Array.Empty<object>().Select(o => new { JOBNO = "" })).ToList(); });
            // A null output PKPS_NO with ERRMSG leaves the result's PKPS_NO null, not the "1" sent
            // in.
            OracleStandIn.Register(Pkg + "SRS_SAVE", call => { call["PKPS_NO"] = null; call["ERRMSG"] = "Lorry in workshop"; return null; });
            OracleStandIn.Register(Pkg + "JOBFINL_BTNSUBMIT", call => { call["ERRMSG"] = "Nothing to submit"; return null; });
            // JOBFINL_SHOWDTL throws, so it is called only inside Assert.Throws.
            OracleStandIn.Register(Pkg + "JOBFINL_SHOWDTL", call => throw new InvalidOperationException("ORA-04068"));

            var lorries = repository.GetSRSJobCardLorryDetail(new SRS_LorryDetailRequestVM { LGNBRN = "DEL" });
            var groups = repository.GetSRSJobCardSRS_GroupDetail(new SRS_GroupRequestVM());
            var sheet = repository.GetSRSJobCardPickupSheetDetail(new SRS_PickupSheetRequestVM());
            var saved = repository.SaveSRSJobCardDetail(new SRS_JOB_CARD_SaveRequestVM { PKPS_NO = "1" });
            var submitted = repository.SaveJFLSRSData(new JFLSubmitList());

            Assert.Equal(("Branch DEL closed", "202"), (lorries.Error.Status_Message, lorries.Error.Status_Code));
            Assert.Null(lorries.sRS_LorryDetailDatas);
            Assert.Equal(("No Data Found", "201"), (groups.Error.Status_Message, groups.Error.Status_Code));
            Assert.Equal(("No Data Found For History", "200", "000007"), (sheet.Error.Status_Message, sheet.Error.Status_Code, sheet.PKPS_NO));
            // Empty cursors leave the lorry list null even though the status code is 200.
            Assert.Null(sheet.sRS_PickupSheetLorryDatas);
            Assert.Equal(("Lorry in workshop", "202", null), (saved.Error.Status_Message, saved.Error.Status_Code, saved.PKPS_NO));
            Assert.Equal(("Nothing to submit", "202"), (submitted.Status_Message, submitted.Status_Code));
            Assert.Equal("ORA-04068", Assert.Throws<InvalidOperationException>(() => repository.ShowJFLSRSDataDetail(new JFLShow())).Message);
        }
    }
}
