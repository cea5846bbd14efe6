/*
 * Runs four stored procedures of the Oracle package CP_MENIFEST_RPT through Dapper's
 * QueryMultiple, and maps each one to a typed result container. Every method follows the same
 * path. It binds any inputs as Varchar2, declares one or two ref-cursor outputs plus a
 * 500-character error-message output, executes the procedure and then checks the error text. A
 * non-null message is copied into an ErrorModelcs on the result and no rows are read; otherwise
 * each cursor's rows become a list on the result. Calls share no state besides DbConnection, and
 * exceptions reach the caller unchanged.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Common.RequestModel.MenifestReportGetBranchRequestVM;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MenifestReportGetBranchVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MenifestReportGetMeniFestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.MenifestReportPrintMrnVM;

namespace EVDARIA.Group.Infrastructure.Repository
{

   

    /// <summary>
    /// Each public method maps one procedure to one result object; the base repository is closed
    /// over ErrorModelcs, the same type used to carry a procedure's reported error.
    /// </summary>
    public class MenifestReportRepository : BaseRepository<ErrorModelcs>, IMenifestReportRepository
    {
       

        /// <summary>
        /// The procedure receives no input values, so inputParameter has no effect on the result;
        /// only the branch cursor and the error text are bound.
        /// </summary>
        public MenifestReportGetBranchList MenifestReportGetBranchList(MenifestReport inputParameter)
        {
            try
            {
                MenifestReportGetBranchList menifestReportGetBranchLists = new MenifestReportGetBranchList();
                List<MenifestReportGetBranch> Branchouttparameter = null;
                ErrorModelcs Errorouttparameter = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // A RefCursor output becomes a result grid of the QueryMultiple reader, which is
                // where the branch rows are read from.
                parameters.Add(":BRN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                // The size of 500 sets the buffer length reserved for the returned error text.
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var multi = DbConnection.QueryMultiple("CP_MENIFEST_RPT.GET_MISBRN",
                parameters, commandType: CommandType.StoredProcedure);
                var ERRMSG = parameters.Get<String>("@ERRMSG");
                // On error only Error is set and the branch list is not assigned, so callers must
                // check Error before using the list.
                if (ERRMSG != null) { Errorouttparameter.Status_Message = ERRMSG; menifestReportGetBranchLists.Error = Errorouttparameter; } else
                {
                    // Passing true buffers every row of the cursor before ToList; an empty cursor
                    // gives an empty list rather than null.
                    Branchouttparameter = multi.Read<MenifestReportGetBranch>(true).ToList();
                    menifestReportGetBranchLists.menifestReportGetBranches = Branchouttparameter;
                }
                return menifestReportGetBranchLists;

              
            }
            catch (Exception)
            {

                // A bare throw rethrows with the original stack trace, so this catch leaves the
                // exception exactly as the caller would otherwise see it.
                throw;
            }
        }

        public MenifestReportGetMeniFestList MenifestReportGetMeniFestList(MenifestReportGetMeniFestRequestVM inputParameter)
        {
            try
            {
                MenifestReportGetMeniFestList menifestReportGetMeniFests = new MenifestReportGetMeniFestList();
                List<MenifestReportGetMeniFest> MenifestReportGetMeni = null;
                ErrorModelcs Errorouttparameter = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                // All three inputs, including both dates, are sent as Varchar2 strings without
                // conversion, so their format must already be the one the procedure expects.
                parameters.Add(":PKPBRN", inputParameter.PickupBranch, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":FDATE", inputParameter.FromDate, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":TDATE", inputParameter.ToDate, OracleMappingType.Varchar2, ParameterDirection.Input);


                parameters.Add(":MNF_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var multi = DbConnection.QueryMultiple("CP_MENIFEST_RPT.GET_MENIFESTDTL",
                parameters, commandType: CommandType.StoredProcedure);
                var ERRMSG = parameters.Get<String>("@ERRMSG");
                // The same rule holds here: a non-null message means the manifest list stays
                // unassigned and no grid is read.
                if (ERRMSG!=null) { Errorouttparameter.Status_Message= ERRMSG; menifestReportGetMeniFests.Error = Errorouttparameter; } else
                {
                    MenifestReportGetMeni = multi.Read<MenifestReportGetMeniFest>(true).ToList();
                    menifestReportGetMeniFests.menifestReportGetMeniFests = MenifestReportGetMeni;
                }
                      
                return menifestReportGetMeniFests;


            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// This returns the same container type as MenifestReportGetBranchList, so callers can
        /// treat both branch lists alike; the only difference is that BranchCode is passed as
        /// :BRNCD.
        /// </summary>
        public MenifestReportGetBranchList MenifestReportGetPickUpBranchList(MenifestReportGetBranchrequestdata inputParameter)
        {
            try
            {
                MenifestReportGetBranchList menifestReportGetBranchLists = new MenifestReportGetBranchList();
                List<MenifestReportGetBranch> Branchouttparameter = null;
                ErrorModelcs Errorouttparameter = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":BRN_CUR", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var multi = DbConnection.QueryMultiple("CP_MENIFEST_RPT.GET_PKPBRN",
                parameters, commandType: CommandType.StoredProcedure);
                var ERRMSG = parameters.Get<String>("@ERRMSG");
                if (ERRMSG != null) { Errorouttparameter.Status_Message = ERRMSG; menifestReportGetBranchLists.Error = Errorouttparameter; } else
                {
                    Branchouttparameter = multi.Read<MenifestReportGetBranch>(true).ToList();
                    menifestReportGetBranchLists.menifestReportGetBranches = Branchouttparameter;
                }
                return menifestReportGetBranchLists;


            }
            catch (Exception)
            {

                throw;
            }
        }

        public MenifestReportPrintMrnList MenifestReportPrintMrnList(MenifestReportPrintMrnRequestVM inputParameter)
        {
            try
            {

                // Despite its name, this variable holds the MRN print result with its two row
                // lists.
                MenifestReportPrintMrnList menifestReportGetBranchLists = new MenifestReportPrintMrnList();
                List<MenifestReportPrintMrn1> MenifestReportPrintMrnOne = null;
                List<MenifestReportPrintMrn2> MenifestReportPrintMrnTwo = null;
                ErrorModelcs Errorouttparameter = new ErrorModelcs();
                OracleDynamicParameters parameters = new OracleDynamicParameters();
                parameters.Add(":BRNCD", inputParameter.BranchCode, OracleMappingType.Varchar2, ParameterDirection.Input);
                parameters.Add(":MNFNO", inputParameter.MfNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // The order in which the two cursors are declared sets the order of the grids in
                // the reader.
                parameters.Add(":MRN_CUR1", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":MRN_CUR2", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                parameters.Add(":ERRMSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                var multi = DbConnection.QueryMultiple("CP_MENIFEST_RPT.BTN_MRNPRINT",
                parameters, commandType: CommandType.StoredProcedure);
                var ERRMSG = parameters.Get<String>("@ERRMSG");
                if (ERRMSG != null) { Errorouttparameter.Status_Message = ERRMSG; menifestReportGetBranchLists.Error = Errorouttparameter; } else
                {
                    // The reads must follow the cursor order, because the first Read takes the
                    // MRN_CUR1 rows and the second takes the MRN_CUR2 rows. Swapping the types
                    // would map one cursor's columns onto the other's model. Each grid can be read
                    // only once.
                    MenifestReportPrintMrnOne = multi.Read<MenifestReportPrintMrn1>(true).ToList();
                    MenifestReportPrintMrnTwo = multi.Read<MenifestReportPrintMrn2>(true).ToList();
                    
                    menifestReportGetBranchLists.menifestReportPrintMrn1s = MenifestReportPrintMrnOne;
                    menifestReportGetBranchLists.menifestReportPrintMrn2s = MenifestReportPrintMrnTwo;
                }
                // The result carries either Error alone or both row lists, never a mix of the two.
                return menifestReportGetBranchLists;


            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
