/*
 * Records exceptions in two ways and wraps query-string encryption. ErrorLog passes each field of
 * an ExceptionLog to the CP_API_ERRORLOG stored procedure over the inherited DbConnection and
 * returns the incident number the procedure writes back. WriteInFile serializes the same log
 * object to JSON in a Logs folder under its ServerPath. The encrypt and decrypt methods each build
 * a new EncryptDecryptQueryString and wrap its output string in an EncryptDecryptVM.
 */
using Dapper;
using Dapper.Oracle;
using Npgsql;
using Oracle.ManagedDataAccess.Client;
using System;
using Newtonsoft.Json;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.ResponseViewModel;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public class ExceptionRepository : BaseRepository<ExceptionLog>, IExceptionRepository
    {
        /// <summary>
        /// Binds eight input fields as Varchar2 plus one output slot, runs the procedure, then
        /// reads that output; output values are only filled once the command has executed, so the
        /// Get call has to come after QueryMultiple.
        /// </summary>
        public string ErrorLog(ExceptionLog exception)
        {
            try
            {
                OracleDynamicParameters Procparam = new OracleDynamicParameters();
                Procparam.Add(":UserId", exception.UserId, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":ClassName", exception.ClassName, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":MethodName", exception.MethodName, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":ErrorLineNumber", exception.ErrorLineNumber, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":InnerException", exception.InnerException, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":ErrorMessage", exception.ErrorMessage, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":StackTrace", exception.StackTrace, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                Procparam.Add(":ErrorSource", exception.ErrorSource, OracleMappingType.Varchar2, System.Data.ParameterDirection.Input);
                // Reserves up to 500 characters for the incident number the procedure writes back.
                Procparam.Add(":IncidentNo", null, OracleMappingType.Varchar2, System.Data.ParameterDirection.Output, 500);
                using var Results = DbConnection.QueryMultiple("CP_API_ERRORLOG", Procparam, commandType: System.Data.CommandType.StoredProcedure);
                string IncidentNo = Procparam.Get<string>("@IncidentNo");
                return IncidentNo;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so database errors reach the caller with their original
                // stack.
                throw;
            }

        }
        /// <summary>
        /// Each call writes to a file named by the current time down to the millisecond, 17 digits
        /// in yyyyMMddHHmmssfff form, opened in append mode, so two calls within the same
        /// millisecond add to one file.
        /// </summary>
        public void WriteInFile(ExceptionLog exception)
        {
            // Any failure, such as a null ServerPath making Path.Combine throw or an I/O error, is
            // caught and discarded, so this method never throws to its caller.
            try
            {
                var exceptionData = JsonConvert.SerializeObject(exception);
                var seconds = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                var itemTime = DateTime.Now.ToString("s");
                // Creates the Logs folder on first use, so later calls write straight into it.
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(exception.ServerPath, "Logs")))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(exception.ServerPath, "Logs"));
                }
                string fileName = System.IO.Path.Combine(exception.ServerPath, "Logs", seconds + ".json");
                using (var streamWriter = new System.IO.StreamWriter(fileName, true))
                {
                    streamWriter.WriteLine(exceptionData.ToString());
                    // The blank line keeps entries apart when more than one lands in the same
                    // file.
                    streamWriter.WriteLine();
                }
            }
            catch (Exception)
            {
             
            }
           
        }
        /// <summary>
        /// Returns a new view model whose QueryStr holds the encrypted form of the input, and
        /// rethrows any exception from the encryptor.
        /// </summary>
        public EncryptDecryptVM GetEncryptData(string QueryStr)
        {
            try
            {
                var Results = new EncryptDecryptVM();
                EncryptDecryptQueryString obj = new EncryptDecryptQueryString();
                string encstr = obj.Encrypt(QueryStr, "YOUR_ENCRYPTION_KEY");
                Results.QueryStr = encstr;
                return Results;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors GetEncryptData: decrypts the input with the same key argument and puts the
        /// result in QueryStr.
        /// </summary>
        public EncryptDecryptVM GetDecryptData(string QueryStr)
        {
            try
            {
                var Results = new EncryptDecryptVM();
                EncryptDecryptQueryString obj = new EncryptDecryptQueryString();
                string decstr = obj.Decrypt(QueryStr, "YOUR_ENCRYPTION_KEY");
                Results.QueryStr = decstr;
                return Results;
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
