/*
 * Fetches the data behind pick-up sheet printing from Oracle stored procedures in the
 * CP_PCKUPSHT_PRINT package through Dapper, with one repository method per procedure. Every method
 * follows the same path: it builds its own OracleDynamicParameters set of Varchar2 inputs,
 * ref-cursor outputs and a 500-character ERRMSG output, then runs the procedure once with
 * QueryMultiple on the inherited DbConnection. After the call it checks ERRMSG. A non-null message
 * is copied into a new ErrorModelcs on the result and the cursors are left unread. Otherwise each
 * ref cursor is read, in the order it was declared, into a typed list on the result object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Dapper.Oracle;
using EVDARIA.Group.Core.Attributes;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ViewModel;
using System.Data;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingCustomerDetailsVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingGetBranchVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingPickDetailsVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingPrintMrnVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.PickUpSheetPrintingPrintPickupVM;


namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Each method builds its own parameters and result object, so the methods can be called in any
    /// order and share nothing but the inherited connection.
    /// </summary>
    public class PickUpSheetPrintingRepository : BaseRepository<ErrorModelcs>, IPickUpSheetPrintingRepository
    {
        /// <summary>
        /// Returns the customers for one pick-up branch through GET_CUSTDTL. On success only the
        /// customer list is filled and Error stays unset. On a procedure error only Error is set,
        /// and the list keeps whatever default the result type gives it.
        /// </summary>
        public PickUpSheetPrintingCustomerDetailsList PickUpSheetPrintingCustomerDetailsList(PickUpSheetPrintingCustomerDetailsRequestVM inputParameter)
        {
            try
            {
                var pickUpSheetPrintingCustomerDetailsList = new PickUpSheetPrintingCustomerDetailsList();
                List<PickUpSheetPrintingCustomerDetails> pickUpSheetPrintingCustomerDetails;
                var Error = new ErrorModelcs();
                // A new parameter set is built on every call, so output values from an earlier
                // request never carry over into this one.
                var procParams = new OracleDynamicParameters();
                //Get the input params
                procParams.Add(":PKUPBRN", inputParameter.PickUpBranch, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                //Get the output params               
                procParams.Add(":CUST_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // An output Varchar2 needs an explicit size; 500 sets the buffer for the message
                // text the procedure writes back.
                procParams.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                // QueryMultiple runs the procedure a single time, and the CUST_CUR ref cursor
                // comes back as a result set on procResult to be read later.
                var procResult = DbConnection.QueryMultiple("CP_PCKUPSHT_PRINT.GET_CUSTDTL", param: procParams, commandType: CommandType.StoredProcedure);

                // Output values are only available after the call. The name is looked up with @
                // although it was added with :, so both spellings must resolve to the same
                // parameter for this lookup to work.
                var errorMsg = procParams.Get<string>("@ERRMSG");
                // A null value means the procedure reported no error. Any non-null text counts as
                // a failure, and in that case the cursor is never read.
                if (errorMsg != null)
                {
                    Error.Status_Message = errorMsg;
                    pickUpSheetPrintingCustomerDetailsList.Error = Error;
                }
                else
                {
                    // Read consumes the first result set, CUST_CUR, and maps its columns onto
                    // PickUpSheetPrintingCustomerDetails by name. ToList then materialises the
                    // rows.
                    pickUpSheetPrintingCustomerDetails = procResult.Read<PickUpSheetPrintingCustomerDetails>().ToList();
                    pickUpSheetPrintingCustomerDetailsList.pickUpSheetPrintingCustomerDetails = pickUpSheetPrintingCustomerDetails;
                }
                return pickUpSheetPrintingCustomerDetailsList;
            }
            catch (Exception)
            {
                // This rethrows the original exception with its stack trace, so database and
                // mapping errors reach the caller unchanged; the try/catch adds no handling of its
                // own.
                throw;
            }
        }

        /// <summary>
        /// Returns the branches for a branch code through GET_BRN, using the same error-or-list
        /// result shape as the customer lookup.
        /// </summary>
        public PickUpSheetPrintingGetBranchList PickUpSheetPrintingGetBranchList(PickUpSheetPrintingGetBranchRequestVM inputParameter)
        {
            try
            {
                var PickUpSheetPrintingGetBranches = new PickUpSheetPrintingGetBranchList();
                List<PickUpSheetPrintingGetBranch> pickUpSheetPrintingGetBranches;
                var Error = new ErrorModelcs();
                var procParams = new OracleDynamicParameters();
                //Get the input params
                procParams.Add(":XDOCBRN", inputParameter.BranchCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                //Get the output params               
                procParams.Add(":BRN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                procParams.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                // BRN_CUR is the only cursor, so it is the single result set read on the success
                // path.
                var procResult = DbConnection.QueryMultiple("CP_PCKUPSHT_PRINT.GET_BRN", param: procParams, commandType: CommandType.StoredProcedure);

                var errorMsg = procParams.Get<string>("@ERRMSG");
                if (errorMsg != null)
                {
                    Error.Status_Message = errorMsg;
                    PickUpSheetPrintingGetBranches.Error = Error;
                }
                else
                {
                    // Branch rows are mapped by column name onto PickUpSheetPrintingGetBranch; on
                    // the error path this line never runs.
                    pickUpSheetPrintingGetBranches = procResult.Read<PickUpSheetPrintingGetBranch>().ToList();
                    PickUpSheetPrintingGetBranches.pickUpSheetPrintingGetBranches = pickUpSheetPrintingGetBranches;
                }
                return PickUpSheetPrintingGetBranches;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns pick-up details for a branch, a customer and a date range through GET_PKPSDTL.
        /// </summary>
        public PickUpSheetPrintingPickDetailsList PickUpSheetPrintingPickDetailsList(PickUpSheetPrintingPickDetailsRequestVM inputParameter)
        {
            try
            {
                var pickUpSheetPrintingPickDetailsList = new PickUpSheetPrintingPickDetailsList();
                List<PickUpSheetPrintingPickDetails> pickUpSheetPrintingPickDetails;
                var Error = new ErrorModelcs();
                var procParams = new OracleDynamicParameters();
                //Get the input params
                procParams.Add(":PKUPBRN", inputParameter.PickupBranch, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                procParams.Add(":CUSTCD", inputParameter.CustomerCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // Both dates are sent as Varchar2 text with no conversion here, so the caller's
                // string format must be one the procedure accepts.
                procParams.Add(":FDATE", inputParameter.FromDate, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                procParams.Add(":TDATE", inputParameter.ToDate, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                //Get the output params               
                procParams.Add(":CUST_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                procParams.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                // The cursor here is also named CUST_CUR, but it belongs to GET_PKPSDTL, and its
                // rows map to PickUpSheetPrintingPickDetails.
                var procResult = DbConnection.QueryMultiple("CP_PCKUPSHT_PRINT.GET_PKPSDTL", param: procParams, commandType: CommandType.StoredProcedure);

                var errorMsg = procParams.Get<string>("@ERRMSG");
                if (errorMsg != null)
                {
                    Error.Status_Message = errorMsg;
                    pickUpSheetPrintingPickDetailsList.Error = Error;
                }
                else
                {
                    // Only reached when ERRMSG is null, so a failed call returns pick details with
                    // Error set and no rows list.
                    pickUpSheetPrintingPickDetails = procResult.Read<PickUpSheetPrintingPickDetails>().ToList();
                    pickUpSheetPrintingPickDetailsList.pickUpSheetPrintingPickDetails = pickUpSheetPrintingPickDetails;
                }
                return pickUpSheetPrintingPickDetailsList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches the data for an MRN print through PRINT_MRN, which takes seven text inputs and
        /// returns three detail cursors plus a GSTIN output string.
        /// </summary>
        public PickUpSheetPrintingPrintMrnList PickUpSheetPrintingPrintMrnList(PickUpSheetPrintingPrintMrnRequestVM inputParameter)
        {
            try
            {
                var pickUpSheetPrintingPrintMrnList = new PickUpSheetPrintingPrintMrnList();
                List<PickUpSheetPrintingPrintMrnDtl1> pickUpSheetPrintingPrintMrnDtl1s;
                List<PickUpSheetPrintingPrintMrnDtl2> pickUpSheetPrintingPrintMrnDtl2s;
                List<PickUpSheetPrintingPrintMrnDtl3> pickUpSheetPrintingPrintMrnDtl3s;
                var Error = new ErrorModelcs();
                var procParams = new OracleDynamicParameters();
                //Get the input params
                procParams.Add(":LGNBRN", inputParameter.LoginBranch, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                // Null inputs are passed to the procedure as database nulls, so this layer does
                // not require every field to be filled.
                procParams.Add(":BRNCD", inputParameter.BranchCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                procParams.Add(":PKPNO", inputParameter.PkpNo, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                procParams.Add(":PKPDT", inputParameter.PkpDate, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                procParams.Add(":PBRN", inputParameter.PkpBranch, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                procParams.Add(":PUSER", inputParameter.Puser, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                procParams.Add(":MTRNO", inputParameter.MtrNo, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);

                //Get the output params               
                procParams.Add(":DTL_CUR1", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                procParams.Add(":DTL_CUR2", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                procParams.Add(":DTL_CUR3", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // GSTINNO is a scalar output rather than a cursor, so it is not one of the result
                // sets read below.
                procParams.Add(":GSTINNO", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);
                procParams.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                var procResult = DbConnection.QueryMultiple("CP_PCKUPSHT_PRINT.PRINT_MRN", param: procParams, commandType: CommandType.StoredProcedure);

                // This value is read before the error check but only copied onto the result on
                // success, so a failed call returns no GstinNo.
                var gstinNo = procParams.Get<string>("@GSTINNO");

                var errorMsg = procParams.Get<string>("@ERRMSG");
                if (errorMsg != null)
                {
                    Error.Status_Message = errorMsg;
                    pickUpSheetPrintingPrintMrnList.Error = Error;
                }
                else
                {
                    // The three Read calls must stay in this order because result sets come back
                    // in cursor declaration order: DTL_CUR1, DTL_CUR2, DTL_CUR3. Swapping the
                    // first two reads, for example, would map DTL_CUR2's columns onto
                    // PickUpSheetPrintingPrintMrnDtl1.
                    pickUpSheetPrintingPrintMrnDtl1s = procResult.Read<PickUpSheetPrintingPrintMrnDtl1>().ToList();
                    pickUpSheetPrintingPrintMrnDtl2s = procResult.Read<PickUpSheetPrintingPrintMrnDtl2>().ToList();
                    pickUpSheetPrintingPrintMrnDtl3s = procResult.Read<PickUpSheetPrintingPrintMrnDtl3>().ToList();
                    pickUpSheetPrintingPrintMrnList.pickUpSheetPrintingPrintMrnDtl1s = pickUpSheetPrintingPrintMrnDtl1s;
                    pickUpSheetPrintingPrintMrnList.pickUpSheetPrintingPrintMrnDtl2s = pickUpSheetPrintingPrintMrnDtl2s;
                    pickUpSheetPrintingPrintMrnList.pickUpSheetPrintingPrintMrnDtl3s = pickUpSheetPrintingPrintMrnDtl3s;
                    // GstinNo travels alongside the three lists, so a caller building the printout
                    // gets everything from one result object.
                    pickUpSheetPrintingPrintMrnList.GstinNo = gstinNo;
                }
                return pickUpSheetPrintingPrintMrnList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches the data for a pick-up print through PRINT_PKP, reading two detail cursors and
        /// the PKP_CUR cursor.
        /// </summary>
        public PickUpSheetPrintingPrintPickupList PickUpSheetPrintingPrintPickupList(PickUpSheetPrintingPrintPickupRequestVM inputParameter)
        {
            try
            {
                var pickUpSheetPrintingPrintPickupList = new PickUpSheetPrintingPrintPickupList();
                List<PickUpSheetPrintingPrintPickupDtl1> pickUpSheetPrintingPrintPickupDtl1s;
                List<PickUpSheetPrintingPrintPickupDtl2> pickUpSheetPrintingPrintPickupDtl2s;
                List<PickUpSheetPrintingPrintPickup> pickUpSheetPrintingPrintPickups;
                var Error = new ErrorModelcs();
                var procParams = new OracleDynamicParameters();
                //Get the input params                
                procParams.Add(":BRNCD", inputParameter.BranchCode, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                procParams.Add(":PKPNO", inputParameter.PkpNo, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);
                procParams.Add(":PKPDT", inputParameter.PkpDate, dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Input);

                //Get the output params               
                procParams.Add(":DTL_CUR1", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                procParams.Add(":DTL_CUR2", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // PKP_CUR is declared third, so it is the third result set and is read last into
                // PickUpSheetPrintingPrintPickup.
                procParams.Add(":PKP_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                procParams.Add(":ERRMSG", dbType: OracleMappingType.Varchar2, direction: ParameterDirection.Output, size: 500);


                var procResult = DbConnection.QueryMultiple("CP_PCKUPSHT_PRINT.PRINT_PKP", param: procParams, commandType: CommandType.StoredProcedure);

                var errorMsg = procParams.Get<string>("@ERRMSG");
                if (errorMsg != null)
                {
                    Error.Status_Message = errorMsg;
                    pickUpSheetPrintingPrintPickupList.Error = Error;
                }
                else
                {
                    // The reads follow the declaration order DTL_CUR1, DTL_CUR2, PKP_CUR. Each
                    // Read moves the grid reader forward only, so every set is read exactly once,
                    // and a skipped Read would shift the later types onto the wrong cursor.
                    pickUpSheetPrintingPrintPickupDtl1s = procResult.Read<PickUpSheetPrintingPrintPickupDtl1>().ToList();
                    pickUpSheetPrintingPrintPickupDtl2s = procResult.Read<PickUpSheetPrintingPrintPickupDtl2>().ToList();
                    pickUpSheetPrintingPrintPickups = procResult.Read<PickUpSheetPrintingPrintPickup>().ToList();
                    pickUpSheetPrintingPrintPickupList.pickUpSheetPrintingPrintPickupDtl1s = pickUpSheetPrintingPrintPickupDtl1s;
                    pickUpSheetPrintingPrintPickupList.pickUpSheetPrintingPrintPickupDtl2s = pickUpSheetPrintingPrintPickupDtl2s;
                    pickUpSheetPrintingPrintPickupList.pickUpSheetPrintingPrintPickups = pickUpSheetPrintingPrintPickups;
                }
                // The result holds either the three lists or an Error, never both, because the two
                // branches above assign disjoint members.
                return pickUpSheetPrintingPrintPickupList;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
