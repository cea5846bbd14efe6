using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.YMSGateInRequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class YMSGateInRepositoryTests : RepositoryTests<IYMSGateInRepository>
    {
        // A request whose every property holds its own name.
        private static T Named<T>() where T : new()
        {
            // Every public property of T must be a settable string, or SetValue throws.
            var request = new T();
            foreach (var property in typeof(T).GetProperties())
                property.SetValue(request, property.Name);
            return request;
        }

        // A save procedure that records the value of each input.
        private static Dictionary<string, object> Saving(string procedure, params string[] inputs)
        {
            var seen = new Dictionary<string, object>();
            // The dictionary is captured by the handler, so it stays empty until the repository
            // runs the procedure.
            OracleStandIn.Register("CP_INS_YGATE_IN." + procedure, call => { foreach (var input in inputs) seen[input] = call[input]; return null; });
            return seen;
        }

        [Fact]
        public void CommodityAndContainerLookups()
        {
            // The prefix text gets 01 appended, so ST gives ST01.
            OracleStandIn.Register("CP_AUTO_COMPLETE.GET_COMMODITY_NAME", call => new[] { new[] { new { COMMODITY_CODE = call["prefixText"] + "01", COMMODITY_DESC = "Steel" } } });
            OracleStandIn.Register("CP_AUTO_COMPLETE.GET_CONTAINER", call => new[] { new[] { new { CONTAINER_NO = call["prefixText"] + "123", CONTAINER_TYPE = (string)call["contype"] } } });

            var commodities = repository.GetCommodityList(new YMSGateInContainerReq { Text = "ST" });
            var container = repository.GetContainerList(new YMSGateInContainerReq { Text = "TCIU", Contype = "20GP" }).YMSGateInContainerdata.Single();

            Assert.Equal(("ST01", "Steel"), (commodities.YMSGateInCommoditydata.Single().COMMODITY_CODE, commodities.YMSGateInCommoditydata[0].COMMODITY_DESC));
            // A successful commodity lookup is expected to report SUCCESS with code 200.
            Assert.Equal(("SUCCESS", "200"), (commodities.Error.Status_Message, commodities.Error.Status_Code));
            Assert.Equal(("TCIU123", "20GP"), (container.CONTAINER_NO, container.CONTAINER_TYPE));
        }

        [Fact]
        public void CustomersYardsTerminals()
        {
            // Three result sets in order: customers, then yards, then terminals.
            OracleStandIn.Register("CP_INS_YGATE_IN.CUSTOMBER_WISE", call => new object[]
            {
                new[] { new { CUSTCD = "C1", CUSTNM = "of " + call["LOGIN_BRN"] } },
                new[] { new { YARD_CODE = call["LOGIN_BRN"] + "Y1", YARD_NAME = "Yard 1" } },
                new[] { new { TERMINAL_CODE = call["LOGIN_BRN"] + "T1", TERMINAL_NAME = "Terminal 1" } },
            });

            var result = repository.GetCustomerYardTerminalList(new YMSGateInCustomerYardTerminalReq { LoginBrn = "NSA" });

            Assert.Equal(("C1", "of NSA"), (result.YMSGateInCustomerdata.Single().CUSTCD, result.YMSGateInCustomerdata[0].CUSTNM));
            Assert.Equal("NSAY1", result.YMSGateInYarddata.Single().YARD_CODE);
            Assert.Equal("NSAT1", result.YMSGateInterminaldata.Single().TERMINAL_CODE);
            // Here success leaves Status_Message null, unlike the commodity lookup.
            Assert.Null(result.Error.Status_Message);
        }

        [Fact]
        public void Cities()
        {
            // CITYNM appends e to the search text, so Pun gives Pune.
            OracleStandIn.Register("CP_INS_YGATE_IN.GET_CITY", call => new[] { new[] { new { CITYCD = "PNQ", CITYNM = call["SearchQry"] + "e" } } });

            var city = repository.GetCityList(new YMSGateInCityReq { SearchQry = "Pun" }).YMSGateInCitydata.Single();

            Assert.Equal(("PNQ", "Pune"), (city.CITYCD, city.CITYNM));
        }

        [Fact]
        public void GateInSavesEveryField()
        {
            var request = Named<YMSGateInSaveReq>();
            // Each property name, prefixed with P_, is taken as the name of its input parameter.
            var fields = typeof(YMSGateInSaveReq).GetProperties().Select(p => p.Name).ToArray();
            var seen = Saving("INS_YGATE_IN", fields.Select(f => "P_" + f).ToArray());

            var result = repository.GetGateInOutSave(request);

            // Named stored each property's name in that property, so seen["P_" + x] must equal x
            // for every property x.
            Assert.Equal(fields, fields.Select(f => seen["P_" + f]));
            Assert.Null(result.Status_Message);
        }

        [Fact]
        public void SurveyorSlotAndJobSaves()
        {
            // Three save procedures are recorded separately, each with its own list of inputs.
            var surveyor = Saving("CP_SURVEYOR_INS", "P_AUD_USER", "P_DESC_PARTICULAR", "P_SERIAL_NO", "P_CONTAINER_HEALTH", "P_IMAGE_UPLOAD", "P_SIX_SIDE_VALIDATION", "P_SURVEYOR");
            var slot = Saving("CP_SLOT_INS", "P_AUD_USER", "P_YARD_CODE", "P_DIVISION_CODE", "P_ZONE_TYPE", "P_CONTAINER_TYPE", "P_ZONE_TIERS", "P_ZONE_COLUMN", "P_ZONE_ROW", "P_ZONE_BLOCK");
            var job = Saving("CP_JOBASSIGN_INS", "P_DIVISION_CODE", "P_JOB_CODE", "P_EQUIPMENT_NO", "P_OPERATOR_ID", "P_JOB_TYPE", "P_PRODUCT_ID", "P_SLOT_NO", "START_TIME", "END_TIME", "REMARKS", "AUD_DATE", "AUD_USER");

            var results = new[] { repository.SurveyorSave(Named<YMSGateInSurveyorSaveReq>()), repository.SlotSave(Named<YMSGateInSlotSaveReq>()), repository.JobAsignSave(Named<YMSGateJobAsignSave>()) };

            // Every surveyor and slot input carries the P_ prefix, so dropping two characters
            // gives the property name that the value must equal.
            Assert.All(surveyor.Concat(slot), p => Assert.Equal(p.Key.Substring(2), p.Value));
            // The expected text shows property DivisionCode feeding P_DIVISION_CODE, while each
            // other job input receives the property sharing its name without the P_ prefix.
            Assert.Equal("DivisionCode|JOB_CODE|EQUIPMENT_NO|OPERATOR_ID|JOB_TYPE|PRODUCT_ID|SLOT_NO|START_TIME|END_TIME|REMARKS|AUD_DATE|AUD_USER", string.Join("|", job.Values));
            Assert.All(results, r => Assert.Null(r.Status_Message));
        }

        [Fact]
        public void MessagesNoRowsAndFailure()
        {
            // GET_CONTAINER reports its message through ERRMSG, while the CP_INS_YGATE_IN
            // procedures use MSG.
            OracleStandIn.Register("CP_AUTO_COMPLETE.GET_CONTAINER", call => { call["ERRMSG"] = "Bad prefix " + call["prefixText"]; return null; });
            OracleStandIn.Register("CP_INS_YGATE_IN.CUSTOMBER_WISE", call => { call["MSG"] = "No customers"; return null; });
            OracleStandIn.Register("CP_INS_YGATE_IN.GET_CITY", call => new[] { Array.Empty<object>().Select(_ => new { CITYCD = "" }) });
            OracleStandIn.Register("CP_INS_YGATE_IN.INS_YGATE_IN", call => { call["MSG"] = "Inside"; return null; });
            OracleStandIn.Register("CP_INS_YGATE_IN.CP_SLOT_INS", call => { call["MSG"] = "Slot taken"; return null; });
            OracleStandIn.Register("CP_AUTO_COMPLETE.GET_COMMODITY_NAME", call => throw new InvalidOperationException("ORA-00942"));

            var containers = repository.GetContainerList(new YMSGateInContainerReq { Text = "X" });
            var customers = repository.GetCustomerYardTerminalList(new YMSGateInCustomerYardTerminalReq());
            var cities = repository.GetCityList(new YMSGateInCityReq());
            var slot = repository.SlotSave(new YMSGateInSlotSaveReq());

            // A procedure message gives code 202 and leaves the container list null.
            Assert.Equal(("Bad prefix X", "202"), (containers.Error.Status_Message, containers.Error.Status_Code));
            Assert.Null(containers.YMSGateInContainerdata);
            Assert.Equal("No customers", customers.Error.Status_Message);
            Assert.Null(customers.YMSGateInCustomerdata);
            // No rows gives No Data Found ! with code 201.
            Assert.Equal(("No Data Found !", "201"), (cities.Error.Status_Message, cities.Error.Status_Code));
            Assert.Equal("Inside", repository.GetGateInOutSave(new YMSGateInSaveReq()).Status_Message);
            Assert.Equal(("Slot taken", "202"), (slot.Status_Message, slot.Status_Code));
            // The commodity lookup's exception is expected to reach the caller.
            Assert.Throws<InvalidOperationException>(() => repository.GetCommodityList(new YMSGateInContainerReq()));
        }
    }
}
