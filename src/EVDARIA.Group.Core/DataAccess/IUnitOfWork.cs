/*
 * Declares a disposable unit of work with three Begin variants, Commit, Rollback, and a repository
 * lookup limited to reference types.
 */
using System;

namespace EVDARIA.Group.Core.DataAccess
{
    public interface IUnitOfWork : IDisposable
    {
        void Begin();

        void BeginCon(string divCode);

        void BeginPostgreconn(string divCode, string Flag);

        void Commit();

        void Rollback();

        T GetRepository<T>() where T : class;
    }
}
