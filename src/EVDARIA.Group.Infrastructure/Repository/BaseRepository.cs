/*
 * Maps entity type T onto an Oracle table of the same name through Dapper, treating its read-write
 * properties as columns. Every query and command runs on the connection of the repository's
 * transaction, so a repository built without one must have DbTransaction set before any call.
 * Filtered reads load the whole table and then apply the predicate in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using Dapper;
using EVDARIA.Group.Common;
using EVDARIA.Group.Core.DataAccess.RepositoryInterface;
using Oracle.ManagedDataAccess.Client;

namespace EVDARIA.Group.Infrastructure.Repository
{
    public abstract class BaseRepository<T> : IRepository<T> where T : class
    {
        protected IDbTransaction DbTransaction { get; set; }
        protected IDbConnection DbConnection
        {
            // Left unset, DbTransaction makes this getter throw NullReferenceException.
            get { return DbTransaction.Connection; }
        }

        public BaseRepository()
        {


        }

        public BaseRepository(IDbTransaction _dbTransaction)
        {

            DbTransaction = _dbTransaction;

        }

        /// <summary>
        /// Only the unqualified class name is used: Customer maps to table Customer.
        /// </summary>
        public string DbTableName { get => typeof(T).Name; }

        public virtual bool Any(Expression<Func<T, bool>> where) => GetAll(where).Any();

        public virtual IEnumerable<T> GetAll() => DbConnection.Query<T>($"SELECT * FROM {DbTableName}", transaction: DbTransaction);

        /// <summary>
        /// First throws InvalidOperationException when no row matches the predicate.
        /// </summary>
        public virtual T Get(Expression<Func<T, bool>> where) => GetAll(where).First();

        public virtual T FirstOrDefault(Expression<Func<T, bool>> where) => GetAll(where).FirstOrDefault();

        /// <summary>
        /// ToList materialises the matches, so Any and First run against a list and not against the
        /// open reader.
        /// </summary>
        public virtual IEnumerable<T> GetAll(Expression<Func<T, bool>> where) => GetAll().Where(where.Compile()).ToList();

        public virtual T Add(T t)
        {
            // Dapper binds each :name to the property of t with that name; with properties Id and
            // Name this runs INSERT INTO T (Id, Name) VALUES (:Id, :Name).
            DbConnection.Execute($"INSERT INTO {DbTableName} ({string.Join(", ", Columns)}) VALUES ({string.Join(", ", Columns.Select(c => ":" + c))})", t, DbTransaction);
            return t;
        }

        public virtual T Update(T t)
        {
            // The SET list includes the key column itself, assigning it its current value.
            DbConnection.Execute($"UPDATE {DbTableName} SET {string.Join(", ", Columns.Select(c => c + " = :" + c))} WHERE {Columns[0]} = :{Columns[0]}", t, DbTransaction);
            return t;
        }

        /// <summary>
        /// True when at least one row was removed.
        /// </summary>
        public virtual bool Delete(T t) => DbConnection.Execute($"DELETE FROM {DbTableName} WHERE {Columns[0]} = :{Columns[0]}", t, DbTransaction) > 0;

        // Command texts with bind variables (SqlCommands): the descriptions become the call's parameters,
        // the text runs on the connection and transaction of the repository, its rows map to TResult by column name.
        protected List<OracleParameter> GetOracleDynamicParameterList(List<OracleDynamicParameters> oracleDynamicList) =>
            oracleDynamicList.Select(p => new OracleParameter { ParameterName = p.ParameterName, OracleDbType = p.DbType, Direction = p.Direction, Value = p.Value }).ToList();

        protected List<TResult> GetSqlApiListWithParamter<TResult>(string sqlText, List<OracleParameter> parameters = null)
        {
            using (var command = (OracleCommand)DbConnection.CreateCommand())
            {
                // Parameters are matched to bind variables by name rather than by their order in
                // the list.
                command.BindByName = true;
                command.CommandText = sqlText;
                ((IDbCommand)command).Transaction = DbTransaction;
                parameters?.ForEach(p => command.Parameters.Add(p));
                using (var reader = command.ExecuteReader())
                    return reader.Parse<TResult>().ToList();
            }
        }

        /// <summary>
        /// Takes the first column of the first row and converts it to TResult; no parameters are
        /// bound.
        /// </summary>
        protected TResult GetSqlValueWithParamers<TResult>(string sqlText) => DbConnection.ExecuteScalar<TResult>(sqlText, transaction: DbTransaction);

        // The columns of DbTableName are the properties of T; the first one is the key of Update and Delete.
        private static readonly string[] Columns = typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite).Select(p => p.Name).ToArray();
    }
}
