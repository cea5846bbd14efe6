/*
 * Tests the fishbone repository, whose methods return DataTables. SHOW_DATA rows come back
 * unchanged. The save returns the MSG output as its status message. A MSG from SHOW_DATA is turned
 * into a single row with a Status_Message column.
 */
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.FishBoneRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class FishBoneRepositoryTests : RepositoryTests<IFishBoneRepository>
    {
        [Fact]
        public void ConsignmentAndSave()
        {
            // These are the thirteen save inputs, in the order the expected string joins them.
            var names = new[] { "V_DIVCD", "V_LGNBRN", "V_CNSNO", "V_CNSBRN", "V_CNSDT", "V_DEFECT_CD", "V_FT1", "V_FT2", "V_FT3", "V_FT4", "V_FBA_MG", "V_FBA_MP", "V_FBA_MT" };
            OracleStandIn.Register("CP_FISHBONE.SHOW_DATA", c => new[] { new[] { new { IN = $"{c["V_DIVCD"]}|{c["V_LGNBRN"]}|{c["V_CNSNO"]}" } } });
            OracleStandIn.Register("CP_FISHBONE.SAVE_DATA", c => { c["MSG"] = string.Join("|", names.Select(n => c[n])); return null; });
            // DivisionCode is sent as V_DIVCD, so '1' leads the echoed value '1|B|C'.
            Assert.Equal("1|B|C", repository.FishBoneCnsDtl(new FishBoneCnsDtlRequestVM { DivisionCode = "1", V_LGNBRN = "B", V_CNSNO = "C" }).Rows[0]["IN"]);
            Assert.Equal("1|B|C|D|d|X|a|b|c|e|g|p|m", repository.FishBoneSave(new FishBoneSaveRequestVM { DivisionCode = "1", V_LGNBRN = "B", V_CNSNO = "C", V_CNSBRN = "D", V_CNSDT = "d",
                V_DEFECT_CD = "X", V_FT1 = "a", V_FT2 = "b", V_FT3 = "c", V_FT4 = "e", V_FBA_MG = "g", V_FBA_MP = "p", V_FBA_MT = "m" }).Status_Message);
        }

        [Fact]
        public void MessageFromTheProcedure()
        {
            // The handler returns an empty table plus a MSG output, and the result is expected to
            // be one row carrying 'No C'.
            OracleStandIn.Register("CP_FISHBONE.SHOW_DATA", c => { c["MSG"] = "No " + c["V_CNSNO"]; return new[] { new DataTable() }; });
            Assert.Equal("No C", repository.FishBoneCnsDtl(new FishBoneCnsDtlRequestVM { V_CNSNO = "C" }).Rows[0]["Status_Message"]);
        }
    }
}
