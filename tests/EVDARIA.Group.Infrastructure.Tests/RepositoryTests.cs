using System;
using System.Linq;
using Oracle.ManagedDataAccess.StandIn;

namespace EVDARIA.Group.Infrastructure.Tests
{
    /// <summary>A repository reached as the API reaches it: GetRepository, Begin, the call, Commit.</summary>
    public abstract class RepositoryTests<T> : IDisposable where T : class
    {
        protected readonly UnitOfWork unitOfWork = Settings.UnitOfWork();
        protected readonly T repository;

        protected RepositoryTests()
        {
            repository = unitOfWork.GetRepository<T>();
            unitOfWork.Begin();
        }

        public void Dispose() => unitOfWork.Commit();

        /// <summary>The values of the named inputs of a call, joined with '|': what the procedure received.</summary>
        protected static string Inputs(OracleCall call, params string[] names) =>
            string.Join("|", names.Select(n => call[n] is Array a ? string.Join(",", a.Cast<object>()) : call[n]));
    }
}
