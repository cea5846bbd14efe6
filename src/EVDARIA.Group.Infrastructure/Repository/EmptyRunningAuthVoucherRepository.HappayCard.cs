/*
 * Reads empty-running authorization voucher data by calling Oracle stored procedures in the
 * cp_erav_pkg package through Dapper. Each method binds request fields as Varchar2 input
 * parameters, runs a procedure on the inherited DbConnection, and then checks the ERRMSG output
 * parameter. A non-null message is copied into an ErrorModelcs on the result and no data is filled
 * in. Otherwise the result is filled from a ref-cursor result set or from scalar output
 * parameters. Neither method keeps state between calls, and exceptions from the database call
 * reach the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Microsoft.Extensions.Options;
using EVDARIA.Group.Common.Config;
using Microsoft.Extensions.DependencyInjection;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.Utils;
using EVDARIA.Group.Common.RequestModel;
using Dapper.Oracle;
using Dapper;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.VoucherDataVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public partial class EmptyRunningAuthVoucherRepository : BaseRepository<EmptyRunningAuthVoucherDataVM>, IEmptyRunningAuthVoucherRepository
    {
        /// <summary>
        /// Returns definition rows for a division, fleet, city pair and document branch and type
        /// inside one wrapper. Callers must check Error first, because voucherDefInfos stays unset
        /// when the procedure reports a message.
        /// </summary>
        public EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDefInfoList1 getEmptyRunningAuthVoucherDefInfoData(EmptyRunningAuthVoucherRequestVM.EmptyRunningAuthVoucherDefInfo inputParameter)
        {
            try
            {
                ErrorModelcs errors = new ErrorModelcs();
                EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDefInfoList1 voucherDefInfosList = new EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDefInfoList1();
                List<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDefInfo1> ERAV = null;
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":DIVCD", inputParameter.divisionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FLEETNO", inputParameter.fleetNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FCITY", inputParameter.fromCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TCITY", inputParameter.toCity, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCBRN", inputParameter.docBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":DOCTYP", inputParameter.docType, OracleMappingType.Varchar2, ParameterDirection.Input);                
                // The DEF_CUR ref cursor comes back as the result set that QueryMultiple exposes,
                // so its rows are read through queryResult rather than through parameters.
                parameters.Add(":DEF_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                // Output parameters such as ERRMSG hold values only after this call has run the
                // procedure, which is why they are read after it.
                var queryResult = DbConnection.QueryMultiple("cp_erav_pkg.GET_DEF_INFO", param: parameters, commandType: CommandType.StoredProcedure);

                var error = parameters.Get<string>("@ERRMSG");
                if (error != null)
                {
                    errors.Status_Message = error;
                    voucherDefInfosList.Error = errors;
                }
                else
                {
                    // Dapper maps each cursor row onto EmptyRunningAuthVoucherDefInfo1 by column
                    // name, and ToList materializes all rows before the wrapper is returned.
                    ERAV = queryResult.Read<EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherDefInfo1>().ToList();
                    voucherDefInfosList.voucherDefInfos = ERAV;
                }
                return voucherDefInfosList;
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace intact. Database failures
                // are not turned into an Error entry here; only ERRMSG is.
                throw;
            }
        }

        /// <summary>
        /// Looks up a card number and two numeric values for a driver and fleet branch. Unlike the
        /// method above, this procedure returns no cursor, so every value comes from output
        /// parameters.
        /// </summary>
        public EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherGetHappayInfo getEmptyRunningAuthVoucherDriverHappayCardInfo(EmptyRunningAuthVoucherRequestVM.EmptyRunningAuthVoucherHappayInfo inputParameter)
        {
            try
            {
                ErrorModelcs errors = new ErrorModelcs();
                EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherGetHappayInfo happayInfo = new EmptyRunningAuthVoucherDataVM.EmptyRunningAuthVoucherGetHappayInfo();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":DRVR1", inputParameter.DRVR1, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FLTBRN", inputParameter.FLTBRN, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":CASHCARDNO", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":REC_AMT", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":REC_PER", dbType: OracleMappingType.Double, direction: ParameterDirection.Output, size: 500);
                parameters.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);                
                var queryResult = DbConnection.QueryMultiple("cp_erav_pkg.HAPPYCCARDTL", param: parameters, commandType: CommandType.StoredProcedure);

                // All three outputs are read before ERRMSG is checked, but they are copied onto
                // the result only when no error message came back.
                var cashCardNumber = parameters.Get<string>("@CASHCARDNO");
                var recamt = parameters.Get<double>("@REC_AMT");
                var recPer = parameters.Get<double>("@REC_PER");
                
                var error = parameters.Get<string>("@ERRMSG");
                if (error != null)
                {
                    errors.Status_Message = error;
                    happayInfo.Error = errors;
                }
                else
                {
                    happayInfo.CASHCARDNO = cashCardNumber;
                    happayInfo.REC_AMT = recamt;
                    happayInfo.REC_PER = recPer;
                }
                // When an error was reported, CASHCARDNO, REC_AMT and REC_PER keep whatever
                // defaults the result type gives them, so callers should rely on Error rather than
                // on those fields.
                return happayInfo;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
