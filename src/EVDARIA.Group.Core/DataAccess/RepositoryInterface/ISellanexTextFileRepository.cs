/*
 * Text-file contract: one call lists TTF customers and the other shows TTF data. Its requests and
 * results are nested in their VM classes.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface ISellanexTextFileRepository
    {
        SellanexTextFileDataVM.TTFCustomerDataList GetTTFCustomers(SellanexTextFileRequestVM.TTFCustomers tTFCustomers);

        SellanexTextFileDataVM.TTFShowDataList ShowTTFData(SellanexTextFileRequestVM.TTFShow tTFShow);
    }
}
