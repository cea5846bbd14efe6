/*
 * Manages one database connection and transaction shared by repositories. Begin, BeginCon or
 * BeginPostgreconn opens a connection from the connection helper and starts a transaction. That
 * transaction is pushed by reflection into each cached repository. GetRepository finds a concrete
 * class for the requested type, creates it and caches it per type. Commit or Rollback then ends
 * the unit; without an earlier Begin call they throw InvalidOperationException.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Transactions;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using Dapper;
using System.Runtime.Serialization.Json;
using EVDARIA.Group.Infrastructure.Helper;
using EVDARIA.Group.Core.DataAccess;

namespace EVDARIA.Group.Infrastructure
{
    public class UnitOfWork : IUnitOfWork
    {
        private readonly IConnectionHelper _connectionHelper;
        /// <summary>
        /// Keyed by the requested type T, with one instance each; repositories created before a
        /// Begin call get the new transaction when that call loops over this cache.
        /// </summary>
        private Dictionary<Type, object> _repositories;
        private IDbConnection _dbConnection = null;
        private IDbTransaction _dbTransaction = null;
        private bool _disposed;

        public UnitOfWork(IConnectionHelper connectionHelper)
        {
            _connectionHelper = connectionHelper;
            _repositories = new Dictionary<Type, object>();
        }

        public void Begin()
        {
            try
            {
                // Begin always uses the Core connection, whatever the division.
                _dbConnection = _connectionHelper.GetConnectionStringCore;
                _dbConnection.Open();
                _dbTransaction = _dbConnection.BeginTransaction();
                foreach (var repository in _repositories.Values)
                {
                    // The property is looked up only on the immediate base type, so each
                    // repository must derive directly from a class declaring a non-public instance
                    // DbTransaction property; otherwise pInfo is null and SetValue throws.
                    var pInfo = repository.GetType().BaseType.GetProperty("DbTransaction", BindingFlags.Instance | BindingFlags.NonPublic);
                    pInfo.SetValue(repository, _dbTransaction);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public void BeginCon(string divCode)
        {
            try
            {
                // Codes "1", "9" and "32" share the Core connection, so BeginCon("9") opens the
                // same database as Begin(); any code not listed below, null included, falls to the
                // default connection.
                if (divCode == "1" || divCode == "9" || divCode=="32")
                {
                    _dbConnection = _connectionHelper.GetConnectionStringCore;
                }
                else if (divCode == "4")
                {
                    _dbConnection = _connectionHelper.GetConnectionStringSCS;
                }
                else if (divCode == "5")
                {
                    _dbConnection = _connectionHelper.GetConnectionStringSea;
                }
                else if (divCode == "6")
                {
                    _dbConnection = _connectionHelper.GetConnectionStringCC;
                }
                else if (divCode == "22")
                {
                    _dbConnection = _connectionHelper.GetConnectionStringCls;
                }
                else if (divCode == "25")
                {
                    _dbConnection = _connectionHelper.GetConnectionStringKls;
                }
                else if (divCode == "51")
                {
                    _dbConnection = _connectionHelper.GetConnectionStringPostgreconn;
                }
                else
                {
                    _dbConnection = _connectionHelper.GetConnectionStringDefault;
                }
                _dbConnection.Open();
                _dbTransaction = _dbConnection.BeginTransaction();
                foreach (var repository in _repositories.Values)
                {
                    var pInfo = repository.GetType().BaseType.GetProperty("DbTransaction", BindingFlags.Instance | BindingFlags.NonPublic);
                    pInfo.SetValue(repository, _dbTransaction);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public void Commit()
        {
            try
            {
                if (_dbTransaction != null)
                {
                    _dbTransaction.Commit();
                }
                else
                {
                    // Thrown inside the try, so the catch runs (no rollback, since the transaction
                    // is null) and the finally still closes the connection.
                    throw new InvalidOperationException("No active transaction to commit.");
                }
            }
            catch
            {
                // Rollback on any exception during commit
                _dbTransaction?.Rollback();
                throw;
            }
            finally
            {
                // Always cleanup
                _dbTransaction?.Dispose();
                _dbConnection?.Close();
                _dbConnection?.Dispose();
                // Clearing the field means repositories created by GetRepository after this get no
                // transaction until the next Begin.
                _dbTransaction = null;
            }
        }

        public void Rollback()
        {
            try
            {
                if (_dbTransaction != null)
                {
                    _dbTransaction.Rollback();
                }
                else
                {
                    // As in Commit, this passes through the catch and finally, so the connection
                    // is closed even when nothing was open.
                    throw new InvalidOperationException("No active transaction to roll back.");
                }
            }
            catch
            {
                // Dispose transaction on rollback error
                _dbTransaction?.Dispose();
                throw;
            }
            finally
            {
                // Cleanup connection
                _dbTransaction?.Dispose();
                _dbConnection?.Close();
            }
        }

        public void Dispose()
        {
            dispose(true);
            // Stops the finalizer from running dispose(false) after resources were already
            // released.
            GC.SuppressFinalize(this);
        }
        public T GetRepository<T>()
         where T : class
        {
            // A cached type returns the same instance for the life of this unit of work.
            if (_repositories != null && _repositories.Keys.Contains(typeof(T)) == true)
            {
                return _repositories[typeof(T)] as T;
            }

            Type interfaceType = typeof(T);
            // Scans every loaded assembly for non-interface types assignable to T; the first match
            // wins, so assembly and type order decide which implementation is used when several
            // exist.
            var repository = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(s => s.GetTypes())
                .Where(t => !t.IsInterface && interfaceType.IsAssignableFrom(t)); // Find type that matches the interface
            
            // Activator.CreateInstance needs a public parameterless constructor on the found type.
            var instance = Activator.CreateInstance(repository.FirstOrDefault()); // Dynamically create an instance of the type
            // With no open transaction the instance is cached bare and receives the transaction on
            // the next Begin.
            if (_dbTransaction != null)
            {
                var pInfo = instance.GetType().BaseType.GetProperty("DbTransaction", BindingFlags.Instance | BindingFlags.NonPublic);
                pInfo.SetValue(instance, _dbTransaction);
            }
            _repositories.Add(typeof(T), instance); // Cache the repository for future use

            return instance as T;
        }

        /// <summary>
        /// With disposing true the connection and transaction are released; from the finalizer
        /// (false) only the flag is set.
        /// </summary>
        private void dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbConnection?.Close();
                    _dbConnection?.Dispose();
                    if (_dbTransaction != null)
                    {
                        _dbTransaction.Dispose();
                        _dbTransaction = null;
                    }
                    if (_dbConnection != null)
                    {
                        _dbConnection.Dispose();
                        _dbConnection = null;
                    }
                }
                _disposed = true;
            }
        }
        
        public void BeginPostgreconn(string divCode,string Flag)
        {
            try
            {
                // Only division "6" with flag "P" takes the Postgre connection here: ("6", "X")
                // goes to BeginCon and gets the CC connection, while ("51", any flag) reaches
                // Postgre through BeginCon.
                if (divCode == "6" && Flag == "P")
                {
                    _dbConnection = _connectionHelper.GetConnectionStringPostgreconn;
                }
                else
                {
                    BeginCon(divCode);
                    // BeginCon has already opened, started and assigned the transaction, so
                    // returning avoids opening a second connection.
                    return;
                }
                _dbConnection.Open();
                _dbTransaction = _dbConnection.BeginTransaction();
                foreach (var repository in _repositories.Values)
                {
                    var pInfo = repository.GetType().BaseType.GetProperty("DbTransaction", BindingFlags.Instance | BindingFlags.NonPublic);
                    pInfo.SetValue(repository, _dbTransaction);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        ~UnitOfWork()
        {
            dispose(false);
        }
  }
}
