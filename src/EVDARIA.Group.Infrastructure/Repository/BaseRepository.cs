using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public abstract class BaseRepository<T> : IRepository<T> where T : class
    {
        protected IDbTransaction DbTransaction { get; set; }
        protected IDbConnection DbConnection
        {
            get { return DbTransaction.Connection; }
        }

        public BaseRepository()
        {


        }

        public BaseRepository(IDbTransaction _dbTransaction)
        {

            DbTransaction = _dbTransaction;

        }

        public string DbTableName { get => typeof(T).Name; }

        public abstract bool Any(Expression<Func<T, bool>> where);

        public abstract IEnumerable<T> GetAll();

        public abstract T Get(Expression<Func<T, bool>> where);

        public abstract T FirstOrDefault(Expression<Func<T, bool>> where);

        public abstract IEnumerable<T> GetAll(Expression<Func<T, bool>> where);

        public abstract T Add(T t);

        public abstract T Update(T t);

        public abstract bool Delete(T t);
    }
}
