/*
 * Tests the exception repository's three jobs. It logs an error through CP_API_ERRORLOG and
 * returns the incident number that procedure outputs. It writes the error as a JSON file under a
 * Logs folder of the given server path. It encrypts a query string into URL-safe text that
 * decrypts back to the original. A failure in the database log or in decryption reaches the caller
 * as an exception, while a file write without a server path completes without throwing.
 */
using System;
using System.IO;
using System.Linq;
using EVDARIA.Group.Common.RequestModel;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.StandIn;
using Xunit;

namespace EVDARIA.Group.Infrastructure.Tests
{
    public class ExceptionRepositoryTests : RepositoryTests<IExceptionRepository>
    {
        /// <summary>
        /// Builds one fully filled log entry. Only ServerPath varies, and WriteInFile uses it as
        /// the folder that receives Logs.
        /// </summary>
        private static ExceptionLog Log(string serverPath = null) => new ExceptionLog { UserId = "U1", ClassName = "C", MethodName = "M", ErrorLineNumber = "12", InnerException = "I", ErrorMessage = "boom", StackTrace = "at M()", ErrorSource = "S", ServerPath = serverPath };

        [Fact]
        public void ErrorLogGivesTheIncidentNumber()
        {
            OracleStandIn.Register("CP_API_ERRORLOG", call =>
            {
                // IncidentNo becomes the eight logged fields joined by bars, so the returned value
                // proves each field was bound under its own parameter name.
                call["IncidentNo"] = string.Join("|", new[] { "UserId", "ClassName", "MethodName", "ErrorLineNumber", "InnerException", "ErrorMessage", "StackTrace", "ErrorSource" }.Select(n => call[n]));
                return null;
            });

            Assert.Equal("U1|C|M|12|I|boom|at M()|S", repository.ErrorLog(Log()));
        }

        [Fact]
        public void WriteInFileWritesTheExceptionAsJsonUnderLogs()
        {
            // A unique temp folder keeps runs apart, and the finally block deletes it along with
            // everything written into it.
            var folder = Path.Combine(Path.GetTempPath(), "i8-" + Guid.NewGuid());
            try
            {
                repository.WriteInFile(Log(folder));

                var written = JsonConvert.DeserializeObject<ExceptionLog>(File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "Logs"), "*.json").Single()));
                Assert.Equal(("U1", "boom", "at M()", folder), (written.UserId, written.ErrorMessage, written.StackTrace, written.ServerPath));
            }
            finally { Directory.Delete(folder, true); }
        }

        [Fact]
        public void EncryptedQueryStringTravelsInAUrlAndDecryptsBack()
        {
            // The slash, plus sign and ampersands would be changed by URL escaping, so the round
            // trip must survive characters that need encoding.
            const string query = "brn=BOM&bill=B/7+1&dt=01-12-2026";

            var encrypted = repository.GetEncryptData(query).QueryStr;

            Assert.NotEqual(query, encrypted);
            // Escaping must leave the cipher text unchanged, which means it contains only
            // characters that need no URL encoding.
            Assert.Equal(Uri.EscapeDataString(encrypted), encrypted);
            Assert.Equal(query, repository.GetDecryptData(encrypted).QueryStr);
        }

        [Fact]
        public void FailuresAreThrownExceptTheFileLog()
        {
            OracleStandIn.Register("CP_API_ERRORLOG", call => throw new InvalidOperationException("log table full"));

            Assert.Equal("log table full", Assert.Throws<InvalidOperationException>(() => repository.ErrorLog(Log())).Message);
            // Appending AAAA to valid cipher text must make decryption throw rather than return
            // altered text.
            Assert.ThrowsAny<Exception>(() => repository.GetDecryptData(repository.GetEncryptData("x").QueryStr + "AAAA"));
            // With no server path, the file log must complete without throwing.
            repository.WriteInFile(Log());
        }
    }
}
