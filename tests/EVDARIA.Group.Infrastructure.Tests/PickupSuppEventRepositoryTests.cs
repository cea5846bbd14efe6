/*
 * Checks the pickup supplier-event repository against CP_PCKUP_SUPP_EVENT procedures: event rows
 * for one pickup, pickups to show for a date range, customer load data, and saving a batch of
 * events. Lookup handlers echo their inputs so the results show how request fields map to
 * parameters. The save handler records every input to show that events go out as one array per
 * field. The last test sets out the reporting rules: MSG gives 202 with a null list, an empty
 * cursor gives No Data Found ! with 200, and exceptions propagate.
 */
using System;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.PickupSuppEventRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class PickupSuppEventRepositoryTests : RepositoryTests<IPickupSuppEventRepository>
    {
        [Fact]
        public void EventsOfAPickup()
        {
            // PCKNO joins all three inputs while PCKDT and PCKBRN each echo one, so every field's
            // parameter is checked on its own.
            OracleStandIn.Register("CP_PCKUP_SUPP_EVENT.PCKUP_EVENT", c => new[] { new[] { new { PCKNO = Inputs(c, "V_PCKNO", "V_PCKDT", "V_PCKBRN"), PCKDT = c["V_PCKDT"], PCKBRN = c["V_PCKBRN"] } } });

            var row = repository.GetPickupSuppEventData(new PickupSuppEventRequestVM.PickupSuppEventData { V_PCKNO = 7, V_PCKDT = "01-12-2026", V_PCKBRN = "BOM" }).pickupSuppEventsDatas.Single();

            Assert.Equal(("7|01-12-2026|BOM", "01-12-2026", "BOM"), (row.PCKNO, row.PCKDT, row.PCKBRN));
        }

        [Fact]
        public void PickupsToShow()
        {
            // The joined PCKNO lists R_TYP, both dates, V_BRN and V_GCC in that order.
            OracleStandIn.Register("CP_PCKUP_SUPP_EVENT.GET_DATA", c => new[] { new[] { new { PCKNO = Inputs(c, "R_TYP", "V_FRMDT", "V_TODT", "V_BRN", "V_GCC"), PCKBRN = c["V_BRN"] } } });

            var row = repository.GetPickupSuppEventGetData(new PickupSuppEventRequestVM.PickupSuppEventGetData { R_TYP = "P", V_FRMDT = "01-12-2026", V_TODT = "05-12-2026", V_BRN = "BOM", V_GCC = "G1" }).pickupSuppEventShowDatas.Single();

            Assert.Equal(("P|01-12-2026|05-12-2026|BOM|G1", "BOM"), (row.PCKNO, row.PCKBRN));
        }

        [Fact]
        public void LoadDataOfACustomer()
        {
            // V_CCD is the only input this procedure receives from the request.
            OracleStandIn.Register("CP_PCKUP_SUPP_EVENT.LOAD_DATA", c => new[] { new[] { new { CUSTCD = Inputs(c, "V_CCD"), CUSTNM = "Acme" } } });

            var row = repository.GetPickupSuppEventLoadData(new PickupSuppEventRequestVM.PickupSuppEventLoad { V_CCD = "C1" }).pickupSuppEventLoadDatas.Single();

            Assert.Equal(("C1", "Acme"), (row.CUSTCD, row.CUSTNM));
        }

        [Fact]
        public void SaveSendsTheEventsAsArrays()
        {
            string saved = null;
            OracleStandIn.Register("CP_PCKUP_SUPP_EVENT.SAVE_BTN", c =>
            {
                // LGNUSR arrives as a single value, while each of the other fields is an array
                // with one entry per event.
                saved = Inputs(c, "LGNUSR", "V_SUPP_I", "V_SUPP_O", "V_PLAN_I", "V_PLAN_O", "V_BRN", "V_CCD", "V_PCKNO", "V_PCKDT", "V_SUPCD", "V_REGIS");
                // MSG is set even on success, and this text comes back with status 200.
                c["MSG"] = "Record Saved Successfully !";
                return null;
            });

            var result = repository.GetPickupSuppEventSave(new PickupSuppEventRequestVM.PickupSuppEventSaveList
            {
                LGNUSR = "U1",
                pickupSuppEventSaveDatas = new()
                {
                    new() { V_SUPP_I = "09:00", V_SUPP_O = "10:00", V_PLAN_I = "08:30", V_PLAN_O = "09:30", V_BRN = "BOM", V_CCD = 11, V_PCKNO = 7, V_PCKDT = "01-12-2026", V_SUPCD = "S1", V_REGIS = "MH01" },
                    new() { V_SUPP_I = "11:00", V_SUPP_O = "12:00", V_PLAN_I = "10:30", V_PLAN_O = "11:30", V_BRN = "PNQ", V_CCD = 12, V_PCKNO = 8, V_PCKDT = "02-12-2026", V_SUPCD = "S2", V_REGIS = "MH02" },
                },
            });

            // The numeric fields V_CCD and V_PCKNO appear as 11,12 and 7,8, in event order.
            Assert.Equal("U1|09:00,11:00|10:00,12:00|08:30,10:30|09:30,11:30|BOM,PNQ|11,12|7,8|01-12-2026,02-12-2026|S1,S2|MH01,MH02", saved);
            Assert.Equal(("200", "Record Saved Successfully !"), (result.Status_Code, result.Status_Message));
        }

        [Fact]
        public void MessagesNoRowsAndFailures()
        {
            OracleStandIn.Register("CP_PCKUP_SUPP_EVENT.PCKUP_EVENT", c => { c["MSG"] = "No pickup " + c["V_PCKNO"]; return null; });
            // Returns one cursor with no rows.
            OracleStandIn.Register("CP_PCKUP_SUPP_EVENT.LOAD_DATA", c => new[] { Array.Empty<object>().Select(_ => new { CUSTCD = "" }) });
            OracleStandIn.Register("CP_PCKUP_SUPP_EVENT.SAVE_BTN", c => { c["MSG"] = "Supplier time missing"; return null; });
            OracleStandIn.Register("CP_PCKUP_SUPP_EVENT.GET_DATA", c => throw new InvalidOperationException("ORA-01843"));

            var events = repository.GetPickupSuppEventData(new PickupSuppEventRequestVM.PickupSuppEventData { V_PCKNO = 9 });
            var load = repository.GetPickupSuppEventLoadData(new PickupSuppEventRequestVM.PickupSuppEventLoad());
            var save = repository.GetPickupSuppEventSave(new PickupSuppEventRequestVM.PickupSuppEventSaveList());

            // MSG set without rows gives 202 and leaves the event list null.
            Assert.Equal(("No pickup 9", "202"), (events.Error.Status_Message, events.Error.Status_Code));
            Assert.Null(events.pickupSuppEventsDatas);
            // An empty cursor does not count as an error: it yields the fixed text No Data Found !
            // with code 200.
            Assert.Equal(("No Data Found !", "200"), (load.Error.Status_Message, load.Error.Status_Code));
            Assert.Equal(("Supplier time missing", "202"), (save.Status_Message, save.Status_Code));
            // An exception from GET_DATA is not caught by the repository.
            Assert.Throws<InvalidOperationException>(() => repository.GetPickupSuppEventGetData(new PickupSuppEventRequestVM.PickupSuppEventGetData()));
        }
    }
}
