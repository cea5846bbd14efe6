using System;

namespace EVDARIA.Group.Infrastructure.Tests
{
    /// <summary>A repository reached as the API reaches it: GetRepository, Begin, the call, Commit.</summary>
    public abstract class RepositoryTests<T> : IDisposable where T : class
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own unit of work.
        /// </summary>
        protected readonly UnitOfWork unitOfWork = Settings.UnitOfWork();
        protected readonly T repository;

        protected RepositoryTests()
        {
            repository = unitOfWork.GetRepository<T>();
            unitOfWork.Begin();
        }

        /// <summary>
        /// Dispose commits after each test's calls, closing the Begin opened in the constructor.
        /// </summary>
        public void Dispose() => unitOfWork.Commit();
    }
}
