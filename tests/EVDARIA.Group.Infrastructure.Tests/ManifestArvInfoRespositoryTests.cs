/*
 * Tests the manifest arrival repository through handlers registered for the CP_MANIFEST_ARVL
 * procedures. The save test expects the arrival details to travel as one array per field, with the
 * MSG output returned together with a status code. The failure test fixes the codes for a message
 * from each procedure and for a cursor with no rows.
 */
using System.Collections.Generic;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.ManifestArvInfoRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

using static EVDARIA.Group.Infrastructure.Tests.Calls;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ManifestArvInfoRespositoryTests : RepositoryTests<IManifestArvInfoRespository>
    {
        [Fact]
        public void ManifestsOfABranch()
        {
            OracleStandIn.Register("CP_MANIFEST_ARVL.DRP_BRN", c => new[] { new[] { new { MNFSTNO = "M1", BRNCD = c["DRP_BN"] } } });
            var row = repository.GetManifestArvInfoData(new ManifestArvInfoShow { DRP_BN = "BOM" }).manifestArvInfoShowDatas.Single();
            Assert.Equal(("M1", "BOM"), (row.MNFSTNO, row.BRNCD));
        }

        [Fact]
        public void ArrivalsAreSavedAsArrays()
        {
            // The message echoes DRP_BN and the five detail arrays. The expected string shows each
            // detail column joined with ',' in list order, after the branch.
            OracleStandIn.Register("CP_MANIFEST_ARVL.BTN_SUBMIT", c => { c["MSG"] = "Recoded Saved! " + Inputs(c, "DRP_BN", "V_ARL_DT", "V_ARL_TM", "V_BRN", "V_MNFSTNO", "V_MNFSTDT"); return null; });
            var details = new List<ManiFestInfoDetail> { new ManiFestInfoDetail { V_ARL_DT = "01-12", V_ARL_TM = "10:00", V_BRN = "BOM", V_MNFSTNO = "M1", V_MNFSTDT = "30-11" }, new ManiFestInfoDetail { V_ARL_DT = "02-12", V_ARL_TM = "11:00", V_BRN = "DEL", V_MNFSTNO = "M2", V_MNFSTDT = "01-12" } };
            var result = repository.SaveManifestArvInfoData(new ManifestArvInfoSave { DRP_BN = "PNQ", maniFestInfoDetails = details });
            Assert.Equal(("Recoded Saved! PNQ|01-12,02-12|10:00,11:00|BOM,DEL|M1,M2|30-11,01-12", "200"), (result.Status_Message, result.Status_Code));
        }

        [Fact]
        public void MessagesAndNoRows()
        {
            OracleStandIn.Register("CP_MANIFEST_ARVL.BTN_SUBMIT", c => { c["MSG"] = "Manifest not found"; return null; });
            OracleStandIn.Register("CP_MANIFEST_ARVL.DRP_BRN", c => { c["MSG"] = "Bad branch"; return null; });
            var saved = repository.SaveManifestArvInfoData(new ManifestArvInfoSave());
            // A message from either procedure is expected to carry code 202, while the
            // save-success message in the save test carries 200.
            Assert.Equal(("Manifest not found", "202"), (saved.Status_Message, saved.Status_Code));
            var bad = repository.GetManifestArvInfoData(new ManifestArvInfoShow()).Error;
            Assert.Equal(("Bad branch", "202"), (bad.Status_Message, bad.Status_Code));
            // The test relies on this later registration replacing the message handler. Where(_ =>
            // false) leaves a cursor with no rows and no MSG, which is expected to give "No Data
            // Found !" with code 200.
            OracleStandIn.Register("CP_MANIFEST_ARVL.DRP_BRN", c => new[] { new[] { new { MNFSTNO = "" } }.Where(_ => false) });
            var none = repository.GetManifestArvInfoData(new ManifestArvInfoShow()).Error;
            Assert.Equal(("No Data Found !", "200"), (none.Status_Message, none.Status_Code));
        }
    }
}
