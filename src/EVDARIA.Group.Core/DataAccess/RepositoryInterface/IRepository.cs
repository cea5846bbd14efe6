/*
 * Generic CRUD contract for any reference type T. Its lookups take Expression<Func<T, bool>>
 * predicates, which an implementation can inspect or translate instead of only invoking them.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace EVDARIA.Group.Core.DataAccess.RepositoryInterface
{
    public interface IRepository<T> where T : class
    {
        bool Any(Expression<Func<T, bool>> where);

        IEnumerable<T> GetAll();

        T Get(Expression<Func<T, bool>> where);

        T FirstOrDefault(Expression<Func<T, bool>> where);

        IEnumerable<T> GetAll(Expression<Func<T, bool>> where);

        T Add(T t);

        T Update(T t);

        bool Delete(T t);
    }
}
