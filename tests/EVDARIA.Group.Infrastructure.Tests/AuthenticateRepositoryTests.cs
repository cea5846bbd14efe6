/*
 * Checks each method of the authentication repository against procedures answered by handlers
 * registered with OracleStandIn. Each handler echoes its inputs into the row or output it returns,
 * so an assert on the result shows which request field reached which parameter and which cursor
 * column reached which property. The registry is static and registering a name again replaces its
 * handler, so each test registers every procedure it calls before calling it. The last test sets
 * the error outputs instead and checks how each method reports them: as an Error, as an exception,
 * or as a one-column table.
 */
using System;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class AuthenticateRepositoryTests : RepositoryTests<IAuthenticateRepository>
    {
        /// <summary>
        /// Shared request for the login, session and error calls; its values reappear in the
        /// expected tuples, e.g. Password pw and Type L give EMPNM pw/L.
        /// </summary>
        private static readonly AuthenticateRequestModel User = new AuthenticateRequestModel { UserCode = "E7", Password = "pw", Branch = "BOM", Type = "L", AcYear = "2026" };

        [Fact]
        public void AuthenticateAndSessionOfAnEmployee()
        {
            // One cursor holding one row, so the Single below needs the repository to hand back
            // exactly that row.
            OracleStandIn.Register("cp_emp_check", call => new[] { new[] { new { EMPCD = call["empcd"], EMPNM = $"{call["pswd"]}/{call["TYP"]}", BRNCD = call["BRN"] } } });
            OracleStandIn.Register("cp_brn_data", call => new[] { new[] { new { EMPCD = call["empcd"], BRNCD = call["BRN"], BRNNM = "Branch " + call["BRN"] } } });

            var user = repository.Authenticate(User).authenticatedUsers.Single();
            // GetSessionData returns one object rather than a list, so its fields are read
            // straight off the result.
            var session = repository.GetSessionData(User);

            Assert.Equal(("E7", "pw/L", "BOM"), (user.EMPCD, user.EMPNM, user.BRNCD));
            Assert.Equal(("E7", "BOM", "Branch BOM"), (session.EMPCD, session.BRNCD, session.BRNNM));
        }

        [Fact]
        public void AccountingYearsAndVouchers()
        {
            OracleStandIn.Register("cp_get_acyear", call => new[] { new[] { new { ACYRCD = "Y" + call["ACCYEAR"], ACYEAR = call["ACCYEAR"] } } });
            OracleStandIn.Register("VOU_FT", call => new[] { new[] { new { VTYP = call["VTYP"], VNO = $"{call["ACYR"]}/1" } } });

            var years = repository.AcYear(new AuthenticateRequestModel { AcYear = "2026" });
            // The handler builds ACYRCD as Y plus ACCYEAR, so the expected bare Y holds only if,
            // for the text undefined, ACCYEAR arrives null or empty.
            var undefinedYear = repository.AcYear(new AuthenticateRequestModel { AcYear = "undefined" });
            // AccountingYear 26 reaches ACYR and VoucherType JV reaches VTYP, so VNO becomes 26/1.
            var vouchers = repository.VoucherDeatils(new VoucherDetailsRequestVM { AccountingYear = 26, VoucherType = "JV" });

            Assert.Equal(("Y2026", "2026"), (years.acYears.Single().ACYRCD, years.acYears[0].ACYEAR));
            Assert.Equal("Y", undefinedYear.acYears.Single().ACYRCD);
            Assert.Null(vouchers.Error);
            Assert.Equal(("JV", "26/1"), (vouchers.authenticatedVoucherDetails.Single().VTYP, vouchers.authenticatedVoucherDetails[0].VNO));
        }

        [Fact]
        public void ItemsForConfirmationAsATableOrTheVoucherNumber()
        {
            OracleStandIn.Register("CP_PKUPGETITEMCNF.GET_INFO", call =>
            {
                // The cast needs TYP to arrive as a boxed int. For type 7 the handler also fills
                // the TCV_NO output, e.g. BRNCD BOM gives TCV/BOM.
                if ((int)call["TYP"] == 7) call["TCV_NO"] = "TCV/" + call["BRNCD"];
                return new[] { new[] { new { ITEM = $"{call["ACYRCD"]}/{call["FLG"]}/{call["BRNCD"]}/{call["CUSTCD"]}/{call["SUPPCD"]}/{call["ROUTCD"]}/{call["ACCODE"]}" } } };
            });
            var request = new pickupgetItemForCnfRequestVM { AcYear = 26, Type = 1, Flag = "F", BranchCode = "BOM", CustomerCode = "C", SupplierCode = "S", RouteCode = "R", AccountCode = "A" };

            var items = repository.PickupgetItemForCnf(request);
            // The same request is reused with only Type changed, so the two calls differ in that
            // one input.
            request.Type = 7;
            var voucher = repository.PickupgetItemForCnf(request);

            Assert.Equal("26/F/BOM/C/S/R/A", items.Rows.Cast<DataRow>().Single()["ITEM"]);
            // For type 7 the repository returns a table holding the TCV_NO output under the column
            // TcvNo instead of the cursor rows.
            Assert.Equal(("TcvNo", "TCV/BOM"), (voucher.Columns[0].ColumnName, voucher.Rows[0][0]));
        }

        [Fact]
        public void BranchesOfARegion()
        {
            OracleStandIn.Register("CP_BRN_COMMON", call => new[] { new[] { new { BRNCD = call["V_BRN"], BRNNM = $"{call["DIVCD"]}/{call["V_TYPE"]}/{call["V_REGN"]}/{call["V_ACNTR"]}/{call["V_CNTR"]}" } } });

            var branch = repository.BranchCommonList(new BranchCommonRequestVM { DivisionCode = "1", Type = "B", RegionCode = "W", AcntrCode = "A", CntrCode = "C", BranchCode = "BOM" }).branchCommons.Single();

            Assert.Equal(("BOM", "1/B/W/A/C"), (branch.BRNCD, branch.BRNNM));
        }

        [Fact]
        public void MessagesAndNoRowsFillTheError()
        {
            OracleStandIn.Register("cp_emp_check", call => { call["p_error"] = "Wrong password"; return null; });
            OracleStandIn.Register("cp_brn_data", call => { call["p_error"] = "No branch access"; return null; });
            // A cursor with no rows whose element type still has an ACYRCD property; AcYear is
            // expected to report it as No Data Found.
            OracleStandIn.Register("cp_get_acyear", call => new[] { Array.Empty<object>().Select(_ => new { ACYRCD = "" }) });
            // MSG is set and a row is still returned; the asserts expect the message to win and
            // the voucher list to stay null.
            OracleStandIn.Register("VOU_FT", call => { call["MSG"] = "No voucher type"; return new[] { new[] { new { VTYP = "X" } } }; });
            OracleStandIn.Register("CP_PKUPGETITEMCNF.GET_INFO", call => { call["ERRMSG"] = "Closed year"; return null; });
            OracleStandIn.Register("CP_BRN_COMMON", call => { call["MSG"] = "No branch"; return null; });

            Assert.Equal("Wrong password", repository.Authenticate(User).Error.Status_Message);
            // GetSessionData reports the p_error text by throwing an ArgumentException that
            // carries it.
            Assert.Equal("No branch access", Assert.Throws<ArgumentException>(() => repository.GetSessionData(User)).Message);
            Assert.Equal("No Data Found", repository.AcYear(User).Error.Status_Message);
            var vouchers = repository.VoucherDeatils(new VoucherDetailsRequestVM());
            Assert.Equal("No voucher type", vouchers.Error.Status_Message);
            Assert.Null(vouchers.authenticatedVoucherDetails);
            var table = repository.PickupgetItemForCnf(new pickupgetItemForCnfRequestVM());
            // PickupgetItemForCnf reports ERRMSG as a table whose first column is Status_Message.
            Assert.Equal(("Status_Message", "Closed year"), (table.Columns[0].ColumnName, table.Rows[0][0]));
            Assert.Equal("No branch", repository.BranchCommonList(new BranchCommonRequestVM()).Error.Status_Message);
        }
    }
}
