/*
 * Declares LOA received-and-verify data access. LOA number and mail details come back as lists
 * nested in LoaReceivedAndVerifyLoaNoVM, the verify button call returns ErrorModelcs, and the
 * Excel, courier and save calls return DataTable.
 */
using System.Data;
using EVDARIA.Group.Common.RequestModel.LoaReceivedAndVerifyRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ILoaReceivedAndVerifyRepository
    {
        LoaReceivedAndVerifyLoaNoVM.LoaReceivedAndVerifyLoaNoList getLoaReceivedAndVerifyLoaNoDtails(LoaReceivedAndVerifyReqLoaNo inputParameter);

        ErrorModelcs LoaReceivedAndVerifyBtnVerifiedData(LoaReceivedAndVerifyBtnVerified inputParameter);

        DataTable LoaReceivedAndVerifyExcelData(LoaReceivedAndVerifyExcelData inputParameter);

        DataTable LoaReceivedAndVerifyCourierData(LoaReceivedAndVerifyReqCourier inputParameter);

        /// <summary>
        /// The save returns a DataTable, unlike the verify call above, which returns ErrorModelcs.
        /// </summary>
        DataTable LoaReceivedAndVerifySaveData(LoaReceivedAndVerifyReqSave inputParameter);

        LoaReceivedAndVerifyLoaNoVM.LoaReceivedAndVerifyGetMailList getLoaReceivedAndVerifyMailDtails(LoaReceivedAndVerifyReqMail inputParameter);
    }
}
