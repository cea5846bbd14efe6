/*
 * Tests ISiemensPoRepository: a customer lookup that returns a DataTable, and a save that binds
 * nine request fields. A MSG written by either procedure is expected to come back to the caller.
 * The lookup puts it in a Status_Message column of the first row; the save puts it in the result's
 * Status_Message.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.SiemensPoRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class SiemensPoRepositoryTests : RepositoryTests<ISiemensPoRepository>
    {
        [Fact]
        public void CustomersAndSave()
        {
            string saved = null;
            OracleStandIn.Register("CP_SIEMENS_PO.CUST_DATA", c => new[] { new[] { new { CUSTCD = c["V_BRN"] } } });
            // The save binds its parameters in this order: region, centre, branch, Ccd, PO number,
            // amount, from date, to date and PO type.
            OracleStandIn.Register("CP_SIEMENS_PO.SAVE_DATA", c => { saved = $"{c["V_REGN"]}|{c["V_CNTR"]}|{c["V_BRN"]}|{c["V_CCD"]}|{c["V_PONUM"]}|{c["V_POAMT"]}|{c["V_FRMDT"]}|{c["V_TODT"]}|{c["PO_TYP"]}"; return null; });
            Assert.Equal("B", repository.SiemensPoCustData(new SiemensPoCustRequestVM { BranchCode = "B" }).Rows[0]["CUSTCD"]);
            // Ccd 7 and Poamt 9.5 are numbers, and they appear as "7" and "9.5" in the captured
            // string.
            Assert.Null(repository.SiemensPoSaveData(new SiemensPoSaveRequestVM { Regn = "R", Cntr = "C", Brn = "B", Ccd = 7, Ponum = "P", Poamt = 9.5, Frmdt = "f", Todt = "t", PO_TYP = "N" }).Status_Message);
            Assert.Equal("R|C|B|7|P|9.5|f|t|N", saved);
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            // The handler returns an empty table along with MSG, and the repository is expected to
            // return a table whose first row holds that message.
            OracleStandIn.Register("CP_SIEMENS_PO.CUST_DATA", c => { c["MSG"] = "None in " + c["V_BRN"]; return new[] { new DataTable() }; });
            OracleStandIn.Register("CP_SIEMENS_PO.SAVE_DATA", c => { c["MSG"] = c["V_PONUM"] + " exists"; return null; });
            Assert.Equal("None in X", repository.SiemensPoCustData(new SiemensPoCustRequestVM { BranchCode = "X" }).Rows[0]["Status_Message"]);
            Assert.Equal("P exists", repository.SiemensPoSaveData(new SiemensPoSaveRequestVM { Ponum = "P" }).Status_Message);
        }
    }
}
