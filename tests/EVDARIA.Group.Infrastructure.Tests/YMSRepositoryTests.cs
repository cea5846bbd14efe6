/*
 * Checks that the YMS repository passes each request's fields to its CP_YMS_PKG procedures in the
 * order those procedures expect, and that it maps what comes back. Echo registers a handler that
 * writes the received inputs back into MSG, so each asserted Status_Message traces both the
 * parameter order and the values. The query tests register handlers that return a list of cursors,
 * each a list of rows, and then read the mapped rows. The last test covers messages returned
 * alongside rows, a call with no message and a procedure that throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.YMSRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    /// <summary>
    /// Handlers are registered under the package-qualified procedure name, for example
    /// CP_YMS_PKG.ADD_COMMODITY. The calls go through the repository field that every test here
    /// uses.
    /// </summary>
    public class YMSRepositoryTests : RepositoryTests<IYMSRepository>
    {
        // A procedure that answers MSG with the inputs it received, joined by '|' (arrays by ',').
        private static void Echo(string name, params string[] inputs) => OracleStandIn.Register("CP_YMS_PKG." + name, c =>
        {
            // Array inputs are flattened with ',' before the '|' join. For example, two containers
            // spread over four array parameters give 'K1,K2|N1,N2|D1,D2|S1,S2'.
            c["MSG"] = string.Join("|", inputs.Select(n => c[n] is Array a ? string.Join(",", a.Cast<object>()) : c[n]));
            // Returning null supplies no result rows, so only MSG carries the answer back.
            return null;
        });

        [Fact]
        public void MastersAndTransactionsReachTheirProcedures()
        {
            // The names that follow are the parameter names in order, and that order fixes the
            // order of the segments in the expected messages below.
            Echo("ADD_COMMODITY", "DIV_CODE", "LOGIN_BRN", "COMMO_CODE", "COMMO_DESC");
            Echo("ADD_OPERATOR", "DIV_CODE", "LOGIN_BRN", "FIRSTNAME", "LASTNAME", "USERNAME", "ROLETYPE", "CONTACTNO", "E_MAIL");
            Echo("ADD_PRODUCT", "DIV_CODE", "LOGIN_BRN", "YAD_CODE", "PROD_CATEGORY", "PROD_TYPE", "PROD_DESC");
            Echo("OPERATOR_SAVE", "DIV_CODE", "LOGIN_BRN", "PRO_CODE", "USERID", "FROM_LOC", "TO_LOC");
            Echo("YMS_SURVEY_INS", "DIV_CODE", "LOGIN_BRN", "PRO_CODE", "USERID", "FROM_LOC", "TO_LOC", "SURVEY_NM", "IMGURL", "CNTR_HLTH", "SKU_SRNO", "V_DES", "CBUINS", "DAMAGE", "USR_TRNDT");

            // DivisionCode 9, LoginBranch BOM, CommodityCode C1 and CommodityDesc Cars must arrive
            // as DIV_CODE, LOGIN_BRN, COMMO_CODE and COMMO_DESC, which echoes back as
            // '9|BOM|C1|Cars'.
            Assert.Equal("9|BOM|C1|Cars", repository.SaveCommodity(new SaveCommodity { DivisionCode = "9", LoginBranch = "BOM", CommodityCode = "C1", CommodityDesc = "Cars" }).Status_Message);
            Assert.Equal("9|BOM|A|B|ab|OP|98|a@b", repository.SaveOperator(new SaveOperator { DivisionCode = "9", LoginBranch = "BOM", FirstName = "A", LastName = "B", UserName = "ab", RoleType = "OP", ContactNo = "98", Email = "a@b" }).Status_Message);
            Assert.Equal("9|BOM|Y1|CBU|SUV|Car", repository.SaveProduct(new SaveProduct { DivisionCode = "9", LoginBranch = "BOM", YardCode = "Y1", ProductCategory = "CBU", ProductType = "SUV", ProductDesc = "Car" }).Status_Message);
            Assert.Equal("9|BOM|P1|u|L1|L2", repository.SaveOperatorData(new SaveOperatorTrans { DivisionCode = "9", LoginBranch = "BOM", Project_Code = "P1", UserId = "u", FromLoc = "L1", ToLoc = "L2" }).Status_Message);
            var survey = new SaveServeyTrans
            {
                DivisionCode = "9", LoginBranch = "BOM", Project_Code = "P1", UserId = "u", FromLoc = "L1", ToLoc = "L2", ServeyName = "S", Img_Url = "i.jpg", Container_Health = "OK",
                SKU_Serial_No = "SK1", Description = "d", CBU_Inspection = "Y", Damage_Reason = "none", User_Transaction_Date = "01-12-2026",
            };
            // User_Transaction_Date goes through as the string given, so the last segment is
            // 01-12-2026 unchanged.
            Assert.Equal("9|BOM|P1|u|L1|L2|S|i.jpg|OK|SK1|d|Y|none|01-12-2026", repository.SaveServeyData(survey).Status_Message);
        }

        [Fact]
        public void GateInAndOutSendTheContainersAsArrays()
        {
            // {0} is the one place where the two gate procedures differ: gate-in takes V_TYPE
            // before the container columns, and gate-out takes nothing there.
            var gate = "DIV_CODE,LOGIN_BRN,PRO_CODE,USERID,FROM_LOC,TO_LOC,{0}CONTAINER_NO,INV_NO,INV_DATE,V_SEAL,VEH_NO,LOADTYPE,TRANS_CODE,WEIGHT,DRV_DL,PROD_STATUS,QTY,USER_TRANS_DATE";
            // Formatting 'V_TYPE,' into the template and splitting on ',' gives 19 parameter
            // names; the empty insertion on the next line gives 18.
            Echo("SAVE_GATEIN_DATA", string.Format(gate, "V_TYPE,").Split(','));
            Echo("GATE_OUT_SAVE", string.Format(gate, "").Split(','));
            // Each container in the list is split across four array parameters, one element per
            // container, rather than being sent as a single row.
            var containers = new List<ContainerListSaveData> { new ContainerListSaveData { ContainerNo = "K1", InvoiceNo = "N1", InvoiceDate = "D1", Seal = "S1" }, new ContainerListSaveData { ContainerNo = "K2", InvoiceNo = "N2", InvoiceDate = "D2", Seal = "S2" } };

            var gateIn = repository.SaveGateInData(new SaveGateInData
            {
                DivisionCode = "9", LoginBranch = "BOM", ProductCode = "P1", UserCode = "u", FromLocation = "L1", ToLocation = "L2", V_TYPE = "IN", containerListSaveData = containers,
                VehicleNo = "MH01", LoadType = "FCL", TransCode = "T1", Weight = "10", DriverDl = "DL1", ProductStatus = "OK", QTY = "2", UserTransDate = "01-12-2026",
            });
            var gateOut = repository.SaveGateOutData(new SaveGateOutData
            {
                DivisionCode = "9", LoginBranch = "BOM", ProductCode = "P1", UserCode = "u", FromLocation = "L2", ToLocation = "L3", containerOutListSaveData = containers.Take(1).ToList(),
                VehicleNo = "MH02", LoadType = "LCL", TransCode = "T2", Weight = "5", DriverDl = "DL2", ProductStatus = "OK", QTY = "1", UserTransDate = "02-12-2026",
            });

            // K1,K2 in CONTAINER_NO and the matching N, D and S pairs show that the arrays keep
            // list order. Gate-out received a one-element list, so each of its array segments
            // holds a single value.
            Assert.Equal("9|BOM|P1|u|L1|L2|IN|K1,K2|N1,N2|D1,D2|S1,S2|MH01|FCL|T1|10|DL1|OK|2|01-12-2026", gateIn.Status_Message);
            Assert.Equal("9|BOM|P1|u|L2|L3|K1|N1|D1|S1|MH02|LCL|T2|5|DL2|OK|1|02-12-2026", gateOut.Status_Message);
        }

        [Fact]
        public void ContainersInTheYard()
        {
            // Each handler returns one cursor with one row whose columns are built from the
            // inputs, so the mapped values show which request field reached LOGIN_BRN, DIVCD and
            // YARDCD.
            OracleStandIn.Register("CP_YMS_PKG.SHOW_GATE_IN_CONTAINER", c => new[] { new[] { new { CONTAINER_NO = c["LOGIN_BRN"] + "-K1", YARD_CODE = $"{c["DIVCD"]}/{c["YARDCD"]}" } } });
            OracleStandIn.Register("CP_YMS_PKG.SHOW_GATE_OUT_CONTAINER", c => new[] { new[] { new { CONTAINER_NO = c["LOGIN_BRN"] + "-K2", VEH_NO = c["DIVCD"] + "-MH01" } } });

            var gateIn = repository.GateInContainerData(new GateInShowConVin { DivisionCode = "9", YardCode = "Y1", LoginBranch = "BOM" }).GateInContainerDatas.Single();
            // Gate-out takes no yard code; LoginBranch DEL and DivisionCode 9 come back as DEL-K2
            // and 9-MH01.
            var gateOut = repository.GateOutContainerData(new GateOutShowConVin { DivisionCode = "9", LoginBranch = "DEL" }).GateOutContainerDatas.Single();

            Assert.Equal(("BOM-K1", "9/Y1"), (gateIn.CONTAINER_NO, gateIn.YARD_CODE));
            Assert.Equal(("DEL-K2", "9-MH01"), (gateOut.CONTAINER_NO, gateOut.VEH_NO));
        }

        [Fact]
        public void ErrorsAndSilence()
        {
            // MSG is set even though rows are also returned. The test expects the message in Error
            // and a null list, so a message takes precedence over the rows.
            OracleStandIn.Register("CP_YMS_PKG.SHOW_GATE_IN_CONTAINER", c => { c["MSG"] = "Yard closed"; return new[] { new[] { new { CONTAINER_NO = "x" } } }; });
            OracleStandIn.Register("CP_YMS_PKG.SHOW_GATE_OUT_CONTAINER", c => { c["MSG"] = "No vehicle"; return null; });
            // The handler returns null and sets no MSG, so the save result is expected to carry a
            // null Status_Message rather than some default text.
            OracleStandIn.Register("CP_YMS_PKG.ADD_COMMODITY", c => null);
            // The exception is expected to come out of SaveProduct as thrown, rather than being
            // turned into a status message.
            OracleStandIn.Register("CP_YMS_PKG.ADD_PRODUCT", c => throw new InvalidOperationException("ORA-00001"));

            var gateIn = repository.GateInContainerData(new GateInShowConVin());
            Assert.Equal("Yard closed", gateIn.Error.Status_Message);
            Assert.Null(gateIn.GateInContainerDatas);
            Assert.Equal("No vehicle", repository.GateOutContainerData(new GateOutShowConVin()).Error.Status_Message);
            Assert.Null(repository.SaveCommodity(new SaveCommodity()).Status_Message);
            Assert.Throws<InvalidOperationException>(() => repository.SaveProduct(new SaveProduct()));
        }
    }
}
