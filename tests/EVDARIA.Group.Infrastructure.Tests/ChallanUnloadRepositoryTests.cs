/*
 * Tests the challan unload repository over CP_CHALLAN_UNLD. CHL_NO returns four cursors that map
 * to typed lists. BTN_SAVE receives header fields as scalars and each row column as an array. MSG
 * outputs come back with status codes. Reflection builds both the requests and the expectations,
 * so adding a property to the request types changes the counts checked in the save test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;
using static EVDARIA.Group.Common.RequestModel.ChallanUnloadRequestVM;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ChallanUnloadRepositoryTests : RepositoryTests<IChallanUnloadRepository>
    {
        // Gives each property of a request a value made of its name (text) or of n (numbers).
        private static T Filled<T>(int n) where T : new()
        {
            var request = new T();
            // Only public properties of a value type or string are set, so the row list is left
            // for the caller. Strings get name plus n; int gets n; other value types get n + 0.5,
            // e.g. n = 7 gives 7 and 7.5.
            foreach (var p in typeof(T).GetProperties().Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string)))
                p.SetValue(request, p.PropertyType == typeof(string) ? p.Name + n : Convert.ChangeType(n + 0.5 * (p.PropertyType == typeof(int) ? 0 : 1), p.PropertyType));
            return request;
        }

        /// <summary>
        /// Arrays become their element texts joined by ",", applied recursively. Everything else is
        /// formatted with the invariant culture, so 1.5 always prints as "1.5".
        /// </summary>
        private static string Text(object value) => value is Array array ? string.Join(",", array.Cast<object>().Select(Text)) : Convert.ToString(value, CultureInfo.InvariantCulture);

        [Fact]
        public void ChallanDetailsInFourCursors()
        {
            // CLNDT echoes V_RDR, V_BRN, V_FRMBRN and LGNBRN with "/", and CLNNO echoes V_CLNNO;
            // the four cursors map to the P, R, S and T lists in order.
            OracleStandIn.Register("CP_CHALLAN_UNLD.CHL_NO", call => new object[]
            {
                new[] { new { CLNNO = (string)call["V_CLNNO"], CLNDT = $"{call["V_RDR"]}/{call["V_BRN"]}/{call["V_FRMBRN"]}/{call["LGNBRN"]}" } },
                new[] { new { CNSNO = "N1", CNSDT = "01-12-2026" }, new { CNSNO = "N2", CNSDT = "02-12-2026" } },
                new[] { new { MNF_NO = "M1", MNF_DT = "01-12-2026" } },
                new[] { new { ITEMNO = "I1", INVNO = "INV1" } },
            });

            var result = repository.GetChallanMinNo(new ChallanMiniNo { V_RDR = "R", V_BRN = "PN", V_FRMBRN = "NS", V_CLNNO = "C7", LGNBRN = "HO" });

            Assert.Equal(("C7", "R/PN/NS/HO"), (result.challanMiniNoPDatas.Single().CLNNO, result.challanMiniNoPDatas[0].CLNDT));
            Assert.Equal(new[] { "N1", "N2" }, result.challanMiniNoRDatas.Select(r => r.CNSNO));
            Assert.Equal(("M1", "01-12-2026"), (result.challanMiniNoSDatas.Single().MNF_NO, result.challanMiniNoSDatas[0].MNF_DT));
            Assert.Equal(("I1", "INV1"), (result.challanMiniNoTDatas.Single().ITEMNO, result.challanMiniNoTDatas[0].INVNO));
            Assert.Null(result.Error);
        }

        [Fact]
        public void SaveSendsTheHeaderAndEachColumnOfTheRows()
        {
            // Header parameters are the request properties whose names start with V_ or LGN; every
            // row property is treated as an array column.
            var header = typeof(ChallanUnloadSave).GetProperties().Select(p => p.Name).Where(n => n.StartsWith("V_") || n.StartsWith("LGN")).ToArray();
            var columns = typeof(ChallanUnloadSaveData).GetProperties().Select(p => p.Name).ToArray();
            var seen = new Dictionary<string, string>();
            OracleStandIn.Register("CP_CHALLAN_UNLD.BTN_SAVE", call =>
            {
                // The handler records every header and column parameter as text and then sets an
                // MSG naming the challan.
                foreach (var name in header.Concat(columns)) seen[name] = Text(call[name]);
                call["MSG"] = "Record Saved Successfully for " + call["V_CLNNO"];
                return null;
            });
            var request = Filled<ChallanUnloadSave>(7);
            request.challanUnloadSaveDatas = new() { Filled<ChallanUnloadSaveData>(1), Filled<ChallanUnloadSaveData>(2) };

            var result = repository.SaveChallanUnload(request);

            // Pins the shape at 20 header parameters and 31 row columns.
            Assert.Equal((20, 31), (header.Length, columns.Length));
            // Every header field except V_RD is expected as its name plus 7; V_RD is expected as
            // 7.5, the value Filled gives a number that is not an int.
            Assert.Equal(header.Select(n => n == "V_RD" ? "7.5" : n + "7"), header.Select(n => seen[n]));
            // Each row column arrives as an array of the two rows' values: strings as "X1,X2",
            // ints as "1,2", other numbers as "1.5,2.5".
            Assert.Equal(typeof(ChallanUnloadSaveData).GetProperties().Select(p => p.PropertyType == typeof(string) ? $"{p.Name}1,{p.Name}2" : p.PropertyType == typeof(int) ? "1,2" : "1.5,2.5"),
                columns.Select(n => seen[n]));
            // For this success message the test expects status code "200"; the other messages in
            // MessagesAndFailure come with "202".
            Assert.Equal(("Record Saved Successfully for V_CLNNO7", "200"), (result.Status_Message, result.Status_Code));
        }

        [Fact]
        public void MessagesAndFailure()
        {
            OracleStandIn.Register("CP_CHALLAN_UNLD.CHL_NO", call => { call["MSG"] = "Challan not found " + call["V_CLNNO"]; return null; });
            OracleStandIn.Register("CP_CHALLAN_UNLD.BTN_SAVE", call => { call["MSG"] = "Challan already unloaded"; return null; });

            var challan = repository.GetChallanMinNo(new ChallanMiniNo { V_CLNNO = "C9" });
            var save = repository.SaveChallanUnload(new ChallanUnloadSave());

            Assert.Equal(("Challan not found C9", "202"), (challan.Error.Status_Message, challan.Error.Status_Code));
            // A message from CHL_NO leaves the first list null.
            Assert.Null(challan.challanMiniNoPDatas);
            Assert.Equal(("Challan already unloaded", "202"), (save.Status_Message, save.Status_Code));
            // A later registration replaces the handler, and the thrown exception propagates out
            // of GetChallanMinNo.
            OracleStandIn.Register("CP_CHALLAN_UNLD.CHL_NO", call => throw new InvalidOperationException("ORA-00942"));
            Assert.Throws<InvalidOperationException>(() => repository.GetChallanMinNo(new ChallanMiniNo()));
        }
    }
}
