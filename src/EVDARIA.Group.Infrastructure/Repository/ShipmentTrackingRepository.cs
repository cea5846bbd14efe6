/*
 * Calls the Oracle stored procedure CP_CNS_TRACKING.CNS_TRACK for one consignment number and
 * division, and maps what it returns into a ShipmentTrackingList. The inputs go in as bound
 * parameters. The procedure answers through text outputs and six ref cursors, which Dapper exposes
 * as a grid of result sets. The MSG output decides the path: when it holds text, only the error is
 * returned; otherwise each cursor is read into a typed list and the text outputs are copied
 * alongside. The query runs on the DbConnection inherited from BaseRepository.
 */
using Dapper;
using Dapper.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel.ShipmentTrackingVM;
using EVDARIA.Group.Common.RequestModel.ShipmentTrackingRequestVM;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class ShipmentTrackingRepository : BaseRepository<ErrorModelcs>, IShipmentTrackingRepository
    {       

        /// <summary>
        /// Builds a new ShipmentTrackingList on every call. On the error path, its cursor lists and
        /// text fields are not assigned here, so callers should look at Error first.
        /// </summary>
        public ShipmentTrackingList ShipmentTrackingList(ShipmentTrackingStatusRequestVM inputParameter)
        {
            try
            {
                ErrorModelcs errorModelcs = new ErrorModelcs();
                ShipmentTrackingList shipmentTrackingList = new ShipmentTrackingList();
                // These lists start as null and are filled only on the success branch.
                List<ShipmentTrackingP_DATA> shipmentTrackingP_DATAs = null;
                List<ShipmentTrackingR_DATA> shipmentTrackingR_DATAs = null;
                List<ShipmentTrackingS1_DATA> shipmentTrackingS1_DATAs = null;
                List<ShipmentTrackingS2_DATA> shipmentTrackingS2_DATAs = null;
                List<ShipmentTrackingS3_DATA> shipmentTrackingS3_DATAs = null;
                List<ShipmentTrackingS4_DATA> shipmentTrackingS4_DATAs = null;

                OracleDynamicParameters oracleParameter = new OracleDynamicParameters();
                oracleParameter.Add(":V_CNSNO", inputParameter.CnsNo, OracleMappingType.Varchar2, ParameterDirection.Input);
                // DivisionCode is bound as a 32-bit integer, while the consignment number is bound
                // as Varchar2.
                oracleParameter.Add(":DIVCD", inputParameter.DivisionCode, OracleMappingType.Int32, ParameterDirection.Input);
                // Varchar2 outputs need an explicit size, and 500 is the buffer reserved for each
                // value the procedure writes back.
                oracleParameter.Add(":TRANS_DT", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                oracleParameter.Add(":CNS_TRACK", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                oracleParameter.Add(":POD_IMG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                oracleParameter.Add(":TRACK_DTL", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                // Ref-cursor outputs become the reader's result sets, so the order in which they
                // are added here is the order in which they must be read below.
                oracleParameter.Add(":S1_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleParameter.Add(":S2_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleParameter.Add(":S3_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleParameter.Add(":S4_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleParameter.Add(":P_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleParameter.Add(":R_DATA", null, OracleMappingType.RefCursor, ParameterDirection.Output);
                oracleParameter.Add(":SS_CNS", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);
                oracleParameter.Add(":MSG", null, OracleMappingType.Varchar2, ParameterDirection.Output, 500);

                string spName = "CP_CNS_TRACKING.CNS_TRACK";

                using SqlMapper.GridReader reader = DbConnection.QueryMultiple(spName, oracleParameter, commandType: CommandType.StoredProcedure);

                // Output values can be read right after the call, before any result set is
                // consumed.
                var status_message = oracleParameter.Get<string>("@MSG");
                var cnsTracking = oracleParameter.Get<string>("@TRANS_DT");
                var cnsImage = oracleParameter.Get<string>("@CNS_TRACK");
                var podImage = oracleParameter.Get<string>("@POD_IMG");
                var trackTime = oracleParameter.Get<string>("@TRACK_DTL");
                var serviceScpliteCode = oracleParameter.Get<string>("@SS_CNS");
                // Any non-null MSG counts as failure, whatever it says. For example, MSG = "No
                // record" returns an object whose only populated part is Error.
                if (status_message != null)
                {
                    errorModelcs.Status_Message = status_message;
                    shipmentTrackingList.Error = errorModelcs;
                }
                else
                {
                    // Read takes result sets in sequence: S1, S2, S3, S4, P, R, the same order in
                    // which they were declared. Reordering these calls would map columns onto the
                    // wrong types. ToList buffers each set, so the data stays usable after the
                    // reader is disposed at return.
                    shipmentTrackingS1_DATAs = reader.Read<ShipmentTrackingS1_DATA>().ToList();
                    shipmentTrackingS2_DATAs = reader.Read<ShipmentTrackingS2_DATA>().ToList();
                    shipmentTrackingS3_DATAs = reader.Read<ShipmentTrackingS3_DATA>().ToList();
                    shipmentTrackingS4_DATAs = reader.Read<ShipmentTrackingS4_DATA>().ToList();
                    shipmentTrackingP_DATAs = reader.Read<ShipmentTrackingP_DATA>().ToList();
                    shipmentTrackingR_DATAs = reader.Read<ShipmentTrackingR_DATA>().ToList();

                    shipmentTrackingList.shipmentTrackingP_DATAs = shipmentTrackingP_DATAs;
                    shipmentTrackingList.shipmentTrackingR_DATAs = shipmentTrackingR_DATAs;
                    shipmentTrackingList.shipmentTrackingS1_DATAs = shipmentTrackingS1_DATAs;
                    shipmentTrackingList.shipmentTrackingS2_DATAs = shipmentTrackingS2_DATAs;
                    shipmentTrackingList.shipmentTrackingS3_DATAs = shipmentTrackingS3_DATAs;
                    shipmentTrackingList.shipmentTrackingS4_DATAs = shipmentTrackingS4_DATAs;
                    // Each field is filled from the output of the same name; TRANS_DT comes from
                    // the variable cnsTracking and CNS_TRACK from cnsImage, despite what the local
                    // names suggest.
                    shipmentTrackingList.TRANS_DT = cnsTracking;
                    shipmentTrackingList.CNS_TRACK = cnsImage;
                    shipmentTrackingList.POD_IMG = podImage;
                    shipmentTrackingList.TRACK_DTL = trackTime;
                    shipmentTrackingList.SS_CNS = serviceScpliteCode;
                }
                return shipmentTrackingList;
            }
            catch (Exception ex)
            {
                // Rethrows the exception unchanged, so the caller sees the original exception and
                // stack trace.
                throw;
            }
        }
    }
}
