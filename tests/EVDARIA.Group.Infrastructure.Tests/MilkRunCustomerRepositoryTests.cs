/*
 * Tests the milk-run customer repository through handlers registered for the cp_ps_miklrun_cust
 * procedures. Lookup calls return DataTables. The item-data-bound call maps three cursors and a
 * DOCBRN output into lists. The three save calls are checked by recording what each procedure
 * receives and comparing it with Values of the same filled requests, so every named parameter must
 * come from its matching request field, in order. A message replaces the data: a table gets a
 * single Status_Message column, the lists and DOCBRN stay null, and a thrown exception reaches the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.MilkRunCustomerRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class MilkRunCustomerRepositoryTests : RepositoryTests<IMilkRunCustomerRepository>
    {
        /// <summary>
        /// Prefix shared by every procedure name registered in this class.
        /// </summary>
        private const string Pkg = "cp_ps_miklrun_cust.";

        [Fact]
        public void CustomersBillsGridAndNewRowAsTables()
        {
            OracleStandIn.Register(Pkg + "GET_CUSTCD", call => new[] { new[] { new { CUSTCD = Got(call, "BRNCD") + "01", CUSTNM = "Cust" } } });
            // The expected strings show Got reading the comma-separated names and joining their
            // values with '|'.
            OracleStandIn.Register(Pkg + "GET_BILOPT", call => new[] { new[] { new { BILLOPT = Got(call, "BRNCD,CUSTCD") } } });
            OracleStandIn.Register(Pkg + "SHOW_GRID", call => new[] { new[] { new { SUPPCODE = Got(call, "SUPPCD,CUSTCD,BRNCD") } } });
            // ADD_ROW ignores its inputs. The test checks that the returned table keeps the column
            // names of the cursor in order, along with its FLAG value.
            OracleStandIn.Register(Pkg + "ADD_ROW", call => new[] { new[] { new { FLAG = "N", SUPPCODE = "" } } });

            var customers = repository.getMilkRunCustomerDtl(new MilkRunCustomerReqCustomerDtl { branchCode = "BOM" });
            var bills = repository.getMilkRunCustomerBillDtl(new MilkRunCustomerReqBillDtl { branchCode = "BOM", custCode = "C1" });
            var grid = repository.getMilkRunCustomerShowData(new MilkRunCustomerReqShow { suppCode = "S1", custCode = "C1", branchCode = "BOM" });
            var row = repository.getMilkRunCustomerAddRowData(new MilkRunCustomerReq());

            Assert.Equal(("BOM01", "Cust"), (customers.Rows[0]["CUSTCD"], customers.Rows[0]["CUSTNM"]));
            Assert.Equal("BOM|C1", bills.Rows.Cast<DataRow>().Single()["BILLOPT"]);
            Assert.Equal("S1|C1|BOM", grid.Rows.Cast<DataRow>().Single()["SUPPCODE"]);
            Assert.Equal(new[] { "FLAG", "SUPPCODE" }, row.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("N", row.Rows[0]["FLAG"]);
        }

        [Fact]
        public void BranchesCustomersAndZonesOfTheItemDataBound()
        {
            OracleStandIn.Register(Pkg + "CUST_ITEMDATABOUND", call =>
            {
                // DOCBRN is an output set by the handler. result.DOCBRN must carry it back
                // alongside the three cursors.
                call["DOCBRN"] = "DOC" + call["BRNCD"];
                return new object[]
                {
                    new[] { new { BRNCD = call["BRNCD"], BRNNM = "Branch " + call["BRNCD"] } },
                    new[] { new { CUSTCD = "C" + call["DIV_CODE"], CUSTNM = "Cust" }, new { CUSTCD = "D" + call["DIV_CODE"], CUSTNM = "Other" } },
                    new[] { new { ZONECD = "Z1", ZONENM = "North" } },
                };
            });

            var result = repository.getMilkRunCustomerItemDataBoundData(new MilkRunCustomerReqItemDataBound { branchCode = "BOM", divisionCode = "4" });

            Assert.Equal(("BOM", "Branch BOM"), (result.itemDataBoundBrns.Single().BRNCD, result.itemDataBoundBrns[0].BRNNM));
            Assert.Equal(new[] { "C4", "D4" }, result.itemDataBoundCusts.Select(c => c.CUSTCD));
            Assert.Equal(("Z1", "North"), (result.itemDataBoundZones.Single().ZONECD, result.itemDataBoundZones[0].ZONENM));
            Assert.Equal("DOCBOM", result.DOCBRN);
            Assert.Null(result.Error);
        }

        [Fact]
        public void SubmitUpdateAndSecondSubmit()
        {
            var got = new List<string>();
            OracleStandIn.Register(Pkg + "BTN_SUBMIT", call => { got.Add(Got(call, "BRNCD,CUSTCD,CUSTNM,BILLOPT,USER,FLAG,SUPPCODE,SUPPNM,SUPPBRN,ADDRS,CITY,PINCD,V_BOUND,XDOCBRN,SUPCUST,MRNINV,TBB,TXT_TAT,CUSTZN,DISTNCE,EMAILID,EMAILCC,MOB")); return null; });
            OracleStandIn.Register(Pkg + "BTN_UPDATE", call => { got.Add(Got(call, "LGNBRN,SUPPCODE,TBB,MRNINV,ADDRS,CITY,PINCD,BILLOPT,CUSTCD")); return null; });
            OracleStandIn.Register(Pkg + "BTN_SUBMIT_2", call => { got.Add(Got(call, "BRNCD,CUSTCD,CUSTNM,SUPPCODE,SUPPNM,EMAILID,MOB")); return null; });
            var submit = Fill<MilkRunCustomerReqSubmit>();
            // The two list rows are built with different arguments, so the expected string shows
            // the list fields arriving as arrays in row order, after the scalar fields.
            submit.reqSubmitListreqs = new List<MilkRunCustomerReqSubmitListreq> { Fill<MilkRunCustomerReqSubmitListreq>(1), Fill<MilkRunCustomerReqSubmitListreq>(2) };
            var update = Fill<MilkRunCustomerReqUpdate>();
            var second = Fill<MilkRunCustomerReqBtnSubmit>();
            second.milkRunCustomerReqBtnSubmit1s = new List<MilkRunCustomerReqBtnSubmit1> { Fill<MilkRunCustomerReqBtnSubmit1>(5) };

            var results = new[] { repository.MilkRunCustomerSubmitData(submit), repository.MilkRunCustomerUpdateData(update), repository.MilkRunCustomerBtnSubmitData(second) };

            // Each handler appends to got. The order and length of this array therefore also
            // require each repository method to reach exactly one of the registered procedures.
            Assert.Equal(new[]
            {
                Values(submit) + "|" + Values(submit.reqSubmitListreqs.ToArray()),
                Values(update),
                Values(second) + "|" + Values(second.milkRunCustomerReqBtnSubmit1s[0]),
            }, got);
            // None of the three handlers sets ERRMSG, so every status message is expected to be
            // null.
            Assert.All(results, r => Assert.Null(r.Status_Message));
        }

        [Fact]
        public void MessagesNoRowsAndFailures()
        {
            OracleStandIn.Register(Pkg + "GET_CUSTCD", call => { call["ERRMSG"] = "No customer at " + call["BRNCD"]; return null; });
            // A cursor with no rows and no message is expected to give a table with zero rows,
            // rather than a message table.
            OracleStandIn.Register(Pkg + "SHOW_GRID", call => new[] { Array.Empty<object>().Select(_ => new { SUPPCODE = "" }) });
            // DOCBRN is set here as well, yet the expected null DOCBRN shows that an error message
            // discards the output along with the lists.
            OracleStandIn.Register(Pkg + "CUST_ITEMDATABOUND", call => { call["DOCBRN"] = "D"; call["ERRMSG"] = "No zones"; return null; });
            OracleStandIn.Register(Pkg + "BTN_UPDATE", call => { call["ERRMSG"] = "Supplier not found"; return null; });
            OracleStandIn.Register(Pkg + "BTN_SUBMIT_2", call => throw new InvalidOperationException("ORA-00001"));

            var customers = repository.getMilkRunCustomerDtl(new MilkRunCustomerReqCustomerDtl { branchCode = "DEL" });
            var grid = repository.getMilkRunCustomerShowData(new MilkRunCustomerReqShow());
            var bound = repository.getMilkRunCustomerItemDataBoundData(new MilkRunCustomerReqItemDataBound());
            var update = repository.MilkRunCustomerUpdateData(new MilkRunCustomerReqUpdate());

            Assert.Equal("Status_Message", customers.Columns.Cast<DataColumn>().Single().ColumnName);
            Assert.Equal("No customer at DEL", customers.Rows[0][0]);
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal("No zones", bound.Error.Status_Message);
            Assert.Null(bound.itemDataBoundBrns);
            Assert.Null(bound.DOCBRN);
            Assert.Equal("Supplier not found", update.Status_Message);
            // The exception text is checked, so the exception must reach the caller without being
            // wrapped.
            Assert.Equal("ORA-00001", Assert.Throws<InvalidOperationException>(() => repository.MilkRunCustomerBtnSubmitData(new MilkRunCustomerReqBtnSubmit())).Message);
        }
    }
}
