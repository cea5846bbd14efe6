/*
 * Contract for the PIS receipt screen. Two reads return Acntr and document rows as list types
 * nested in PISCreateReceiptDataVM. A save takes a whole PISCreateReceiptSaveList and answers with
 * an ErrorModelcs status.
 */
using EVDARIA.Group.Common.RequestModel.PISCreateReceiptRequestVM;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;
using static EVDARIA.Group.Core.DataAccess.ResponseViewModel.PISCreateReceiptDataVM;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IPISCreateReceiptRepository
    {
        PISCreateReceiptDataVM.PISCreateReceiptAcntrDataList GetPISCreateReceiptAcntrData(PISCreateReceiptAcntr pISCreateReceiptAcntr);
        PISCreateReceiptDataVM.PISCreateReceiptDocDataList GetPISCreateReceiptDocData(PISCreateReceiptDoc pISCreateReceiptDoc);
        ErrorModelcs PISCreateReceiptSaveData(PISCreateReceiptSaveList pISCreateReceiptSaveList);
    }
}
