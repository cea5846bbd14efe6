/*
 * Fetches lookup lists for bad GPS vehicle entries from the Oracle package CP_VEH_BAD_GPS and
 * saves a batch of entries back through the same package. Each method fills an
 * OracleDynamicParameters set with inputs, one or more ref cursor outputs and a 500-character
 * ERRMSG output, then runs the stored procedure through DbConnection.QueryMultiple. If ERRMSG
 * comes back non-null, the text goes into an ErrorModelcs attached to the result and no rows are
 * read. Otherwise the cursor rows are mapped into the matching view model list. The methods share
 * no state beyond the connection, so they can be called in any order.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel.VehicleBadGPSEntryRequestVM;
using EVDARIA.Group.Core.Customs;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.VehicleBadGPSEntryVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    /// <summary>
    /// Every method here is stateless apart from DbConnection and builds its own parameter set per
    /// call, so one call's inputs or outputs never carry over into the next.
    /// </summary>
    public class VehicleBadGPSEntryRepository : BaseRepository<VehicleBadGPSEntryVM>, IVehicleBadGPSEntryRepository
    {
        #region Vehicle Bad GPS Branch Details

        /// <summary>
        /// Returns the branch rows for a division and region. On success only entryBrnDtls is
        /// assigned; on a procedure-reported error only Error is assigned, so callers must check
        /// Error before using the list.
        /// </summary>
        public VehicleBadGPSEntryBrnDtlList getVehicleBadGPSEntryBrnDtlData(VehicleBadGPSEntryReqBrnDtl inputParameter)
        {
            try
            {
                ErrorModelcs errorModels = new ErrorModelcs();
                VehicleBadGPSEntryBrnDtlList vehicleGpsEntrys = new VehicleBadGPSEntryBrnDtlList();
                List<VehicleBadGPSEntryBrnDtl> details = null;
                #region Oracle Parameters
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();
                // divCode is sent as a numeric Oracle type, while regionCode and the other codes
                // in this file are sent as Varchar2, matching how the procedure declares them.
                oracleDynamicParameters.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Double, ParameterDirection.Input);
                oracleDynamicParameters.Add(":RGNCD", inputParameter.regionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Output ref cursor the procedure opens; QueryMultiple exposes it as the result
                // set read below, and no value is passed in for it.
                oracleDynamicParameters.Add(":BRN_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                // The size 500 reserves the output buffer for the error text; a message longer
                // than the buffer the procedure writes cannot be returned in full.
                oracleDynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                #endregion
                string procedureName = "CP_VEH_BAD_GPS.GET_BRN";
                // QueryMultiple is used instead of Query so the cursor rows can be read after the
                // ERRMSG output has been checked.
                var results = DbConnection.QueryMultiple(procedureName, param: oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                // The procedure signals failure through ERRMSG rather than by raising, so a null
                // value here is what marks success.
                var Error = oracleDynamicParameters.Get<string>("@ERRMSG");
                // When ERRMSG is set, the cursor is never read and the returned object carries
                // only the error.
                if (Error != null)
                {
                    errorModels.Status_Message = Error;
                    vehicleGpsEntrys.Error = errorModels;
                }
                else
                {
                    // ToList reads the cursor to the end so the rows are materialised before the
                    // method returns; an empty cursor gives an empty list, not null.
                    details = results.Read<VehicleBadGPSEntryBrnDtl>().ToList();
                    vehicleGpsEntrys.entryBrnDtls = details;
                }
                return vehicleGpsEntrys;
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // database and mapping failures reach the caller unchanged.
                throw;
            }

        }


        #endregion

        #region Vehicle Type

        /// <summary>
        /// Returns the vehicle types for a division, read from the BDYTYP_CUR cursor; same error
        /// and success handling as the branch lookup.
        /// </summary>
        public VehicleBadGPSEntryVehTypeList getVehicleBadGPSEntryVehTypeData(VehicleBadGPSEntryReqVehType inputParameter)
        {
            try
            {
                ErrorModelcs errorModels = new ErrorModelcs();
                VehicleBadGPSEntryVehTypeList vehicleGpsEntrys = new VehicleBadGPSEntryVehTypeList();
                List<VehicleBadGPSEntryVehType> details = null;
                #region Oracle Parameters
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();
                oracleDynamicParameters.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Double, ParameterDirection.Input);
                // The cursor name differs from the other lookups and must match the parameter name
                // the procedure declares.
                oracleDynamicParameters.Add(":BDYTYP_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleDynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                #endregion

                string procedureName = "CP_VEH_BAD_GPS.GET_VEHTYP";
                var results = DbConnection.QueryMultiple(procedureName, param: oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                var Error = oracleDynamicParameters.Get<string>("@ERRMSG");
                if (Error != null)
                {
                    errorModels.Status_Message = Error;
                    vehicleGpsEntrys.Error = errorModels;
                }
                else
                {
                    // Rows are mapped onto VehicleBadGPSEntryVehType by matching cursor column
                    // names to its properties.
                    details = results.Read<VehicleBadGPSEntryVehType>().ToList();
                    vehicleGpsEntrys.entryVehTypes = details;
                }
                return vehicleGpsEntrys;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Show Button
        /// <summary>
        /// Returns the detail rows behind the Show button, filtered by type, division, login
        /// branch, region, fleet branch and vehicle number.
        /// </summary>
        public VehicleBadGPSEntryShowList getVehicleBadGPSEntryShowData(VehicleBadGPSEntryReqShow inputParameter)
        {
            try
            {
                ErrorModelcs errorModels = new ErrorModelcs();
                VehicleBadGPSEntryShowList vehicleGpsEntrys = new VehicleBadGPSEntryShowList();
                List<VehicleBadGPSEntryShow> details = null;
                #region Oracle Parameters
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();
                // Six inputs are bound ahead of the cursor and error outputs; each value is passed
                // as given, including null, and the procedure decides how it filters.
                oracleDynamicParameters.Add(":TYP", inputParameter.type, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":DIVCD", inputParameter.divCode, OracleMappingType.Double, ParameterDirection.Input);
                oracleDynamicParameters.Add(":LGNBRN", inputParameter.loginBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":RGNCD", inputParameter.regionCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":FLTBRN", inputParameter.fleetBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":VEHNO", inputParameter.vehNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Single detail cursor; its rows become entryShows when ERRMSG stays null.
                oracleDynamicParameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleDynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                #endregion

                string procedureName = "CP_VEH_BAD_GPS.SHOWBTN";
                var results = DbConnection.QueryMultiple(procedureName, param: oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                var Error = oracleDynamicParameters.Get<string>("@ERRMSG");
                // On error entryShows is not assigned and only Error is filled.
                if (Error != null)
                {
                    errorModels.Status_Message = Error;
                    vehicleGpsEntrys.Error = errorModels;
                }
                else
                {
                    details = results.Read<VehicleBadGPSEntryShow>().ToList();
                    vehicleGpsEntrys.entryShows = details;
                }
                return vehicleGpsEntrys;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Get State

        /// <summary>
        /// Returns the state list; the request object is not read because the procedure takes no
        /// inputs.
        /// </summary>
        public VehicleBadGPSEntryStateList getVehicleBadGPSEntryStateData(VehicleBadGPSEntryReqState inputParameter)
        {
            try
            {
                ErrorModelcs errorModels = new ErrorModelcs();
                VehicleBadGPSEntryStateList vehicleGpsEntrys = new VehicleBadGPSEntryStateList();
                List<VehicleBadGPSEntryState> details = null;
                #region Oracle Parameters
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();
                // Only output parameters are bound here, the DTL_CUR cursor and ERRMSG.
                oracleDynamicParameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleDynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                #endregion

                string procedureName = "CP_VEH_BAD_GPS.GET_STATE";
                var results = DbConnection.QueryMultiple(procedureName, param: oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                var Error = oracleDynamicParameters.Get<string>("@ERRMSG");
                if (Error != null)
                {
                    errorModels.Status_Message = Error;
                    vehicleGpsEntrys.Error = errorModels;
                }
                else
                {
                    details = results.Read<VehicleBadGPSEntryState>().ToList();
                    vehicleGpsEntrys.entryStates = details;
                }
                return vehicleGpsEntrys;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Get District

        /// <summary>
        /// Returns the districts for one state code, used alongside the state list above.
        /// </summary>
        public VehicleBadGPSEntryDistrictList getVehicleBadGPSEntryDistrictData(VehicleBadGPSEntryReqDistrict inputParameter)
        {
            try
            {
                ErrorModelcs errorModels = new ErrorModelcs();
                VehicleBadGPSEntryDistrictList vehicleGpsEntrys = new VehicleBadGPSEntryDistrictList();
                List<VehicleBadGPSEntryDistrict> details = null;
                #region Oracle Parameters
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();
                // stateCode is bound as Varchar2; a null code is passed through as given and the
                // procedure decides what it returns.
                oracleDynamicParameters.Add(":STATECD", inputParameter.stateCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":DTL_CUR", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleDynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                #endregion

                string procedureName = "CP_VEH_BAD_GPS.GET_DIST";
                var results = DbConnection.QueryMultiple(procedureName, param: oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                var Error = oracleDynamicParameters.Get<string>("@ERRMSG");
                if (Error != null)
                {
                    errorModels.Status_Message = Error;
                    vehicleGpsEntrys.Error = errorModels;
                }
                else
                {
                    details = results.Read<VehicleBadGPSEntryDistrict>().ToList();
                    vehicleGpsEntrys.entryDistricts = details;
                }
                return vehicleGpsEntrys;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves a batch of entries in one procedure call and returns only an ErrorModelcs;
        /// Status_Message is assigned only when the procedure reports an error.
        /// </summary>
        public ErrorModelcs VehicleBadGPSEntrySaveData(VehicleBadGPSEntryReqSave inputParameter)
        {
            try
            {
                // Ten parallel arrays, one per column; entry i of every array belongs to row i of
                // reqSaveLists, which is how the procedure pairs them back into rows.
                string[] VEHNO = null, DOCTYP = null, DOCBRN = null, DOCNO = null, DOCDATE = null, STATECD = null, DIST = null, LOC = null, EVNTTYP = null, EVNTDT = null;
                // With a null or empty list every array stays null and is still bound, so the
                // procedure receives null collections rather than the call being skipped.
                if (inputParameter.reqSaveLists != null && inputParameter.reqSaveLists.Count > 0)
                {
                    // Example: two rows with VEHNO values A and B give VEHNO = [A, B], and
                    // DOCTYP[0] belongs to A; all ten Select calls walk the list in the same
                    // order, which keeps indexes aligned.
                    VEHNO = inputParameter.reqSaveLists.Select(s => s.VEHNO).ToArray();
                    DOCTYP = inputParameter.reqSaveLists.Select(s => s.DOCTYP).ToArray();
                    DOCBRN = inputParameter.reqSaveLists.Select(s => s.DOCBRN).ToArray();
                    DOCNO = inputParameter.reqSaveLists.Select(s => s.DOCNO).ToArray();
                    DOCDATE = inputParameter.reqSaveLists.Select(s => s.DOCDATE).ToArray();
                    STATECD = inputParameter.reqSaveLists.Select(s => s.STATECD).ToArray();
                    DIST = inputParameter.reqSaveLists.Select(s => s.DIST).ToArray();
                    LOC = inputParameter.reqSaveLists.Select(s => s.LOC).ToArray();
                    EVNTTYP = inputParameter.reqSaveLists.Select(s => s.EVNTTYP).ToArray();
                    EVNTDT = inputParameter.reqSaveLists.Select(s => s.EVNTDT).ToArray();
                }

                ErrorModelcs errorModels = new ErrorModelcs();
                #region Oracle Parameters
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();
                oracleDynamicParameters.Add(":PUSER", inputParameter.user, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":FLTBRN", inputParameter.fleetBrn, OracleMappingType.Varchar2, ParameterDirection.Input);
                // Each column array is sent as a PL/SQL associative array, so the procedure
                // receives the whole batch in one round trip.
                oracleDynamicParameters.Add(":VEHNO", VEHNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":DOCTYP", DOCTYP, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":DOCBRN", DOCBRN, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":DOCNO", DOCNO, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":DOCDATE", DOCDATE, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":STATECD", STATECD, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":DIST", DIST, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":LOC", LOC, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":EVNTTYP", EVNTTYP, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                oracleDynamicParameters.Add(":EVNTDT", EVNTDT, OracleMappingType.Varchar2, ParameterDirection.Input, collectionType: OracleMappingCollectionType.PLSQLAssociativeArray);
                // Same 500-character error output as the lookups; it is the only output the save
                // procedure returns.
                oracleDynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                #endregion

                string procedureName = "CP_VEH_BAD_GPS.BTNSAVE";
                // The procedure opens no cursor for save, so the QueryMultiple result is not read.
                var results = DbConnection.QueryMultiple(procedureName, param: oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                var Error = oracleDynamicParameters.Get<string>("@ERRMSG");
                // A non-null ERRMSG marks the whole batch as failed from the caller's view; no
                // per-row result comes back.
                if (Error != null)
                {
                    errorModels.Status_Message = Error;
                }
                // On success the returned ErrorModelcs is left with Status_Message unassigned,
                // which callers use to tell success from failure.
                return errorModels;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GridView

        /// <summary>
        /// Returns two detail grids for a reference id, document type and event type, read from two
        /// cursors of the same procedure call.
        /// </summary>
        public VehicleBadGPSEntryGridViewList VehicleBadGPSEntryGridViewData(VehicleBadGPSEntryReqGridView inputParameter)
        {
            try
            {
                ErrorModelcs errorModels = new ErrorModelcs();
                VehicleBadGPSEntryGridViewList vehicleGpsEntrys = new VehicleBadGPSEntryGridViewList();
                List<VehicleBadGPSEntryGridViewData1> details = null;
                List<VehicleBadGPSEntryGridViewData2> details2 = null;
                #region Oracle Parameters
                OracleDynamicParameters oracleDynamicParameters = new OracleDynamicParameters();
                oracleDynamicParameters.Add(":REFID", inputParameter.refId, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":DOCTYP", inputParameter.docTyp, OracleMappingType.Varchar2, ParameterDirection.Input);
                oracleDynamicParameters.Add(":EVNTTYP", inputParameter.evntTyp, OracleMappingType.Varchar2, ParameterDirection.Input);
                // DTL_CUR1 and DTL_CUR2 are bound in this order, and the Read calls below rely on
                // the result sets arriving in that order.
                oracleDynamicParameters.Add(":DTL_CUR1", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleDynamicParameters.Add(":DTL_CUR2", dbType: OracleMappingType.RefCursor, direction: ParameterDirection.Output);
                oracleDynamicParameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                #endregion

                string procedureName = "CP_VEH_BAD_GPS.GRIDVIEW";
                var results = DbConnection.QueryMultiple(procedureName, param: oracleDynamicParameters, commandType: CommandType.StoredProcedure);
                var Error = oracleDynamicParameters.Get<string>("@ERRMSG");
                if (Error != null)
                {
                    errorModels.Status_Message = Error;
                    vehicleGpsEntrys.Error = errorModels;
                }
                else
                {
                    // The first Read consumes DTL_CUR1 into Data1; swapping the two Read calls
                    // would map each cursor onto the wrong row type.
                    details = results.Read<VehicleBadGPSEntryGridViewData1>().ToList();
                    // The second Read moves on to DTL_CUR2; it must follow the first, because
                    // QueryMultiple hands back result sets only in sequence.
                    details2 = results.Read<VehicleBadGPSEntryGridViewData2>().ToList();
                    vehicleGpsEntrys.entryGridViewData1s = details;
                    vehicleGpsEntrys.entryGridViewData2s = details2;
                }
                return vehicleGpsEntrys;
            }
            catch (Exception)
            {
                throw;
            }

        }

        #endregion




    }
}
