/*
 * Declares two logging calls on ExceptionLog, with ErrorLog returning a string and WriteInFile
 * returning nothing. It also declares two calls that each take a string and return
 * EncryptDecryptVM.
 */
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IExceptionRepository
    {
        string ErrorLog(ExceptionLog exception);

        void WriteInFile(ExceptionLog exception);

        EncryptDecryptVM GetEncryptData(string QueryStr);

        EncryptDecryptVM GetDecryptData(string QueryStr);
    }
}
