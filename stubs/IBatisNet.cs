// Stand-in for IBatisNet's data access (not served by any registry here): a DAO manager whose
// BeginTransaction opens a PostgreSQL connection and transaction as the thread's current session.
using System;
using System.Data;
using System.Threading;
using Npgsql;

namespace IBatisNet.Common
{
    public interface IDalSession : IDisposable
    {
        void Complete();
    }
}

namespace IBatisNet.DataAccess
{
    public interface IDaoManager
    {
        IBatisNet.Common.IDalSession BeginTransaction();
    }

    public class DaoManager : IDaoManager
    {
        private readonly string connectionString;
        private readonly ThreadLocal<DalSession> current = new ThreadLocal<DalSession>();

        public DaoManager(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public IBatisNet.Common.IDalSession BeginTransaction()
        {
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();
            current.Value = new DalSession(connection, current);
            return current.Value;
        }

        /// <summary>
        /// Runs work inside the thread's current session, else on a connection of its own.
        /// </summary>
        internal T Run<T>(Func<IDbConnection, IDbTransaction, T> work)
        {
            DalSession session = current.Value;
            if (session != null)
            {
                return work(session.Connection, session.Transaction);
            }
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            {
                return work(connection, null);
            }
        }
    }

    internal class DalSession : IBatisNet.Common.IDalSession
    {
        internal readonly NpgsqlConnection Connection;
        internal readonly NpgsqlTransaction Transaction;
        private readonly ThreadLocal<DalSession> owner;

        public DalSession(NpgsqlConnection connection, ThreadLocal<DalSession> owner)
        {
            Connection = connection;
            this.owner = owner;
            Transaction = connection.BeginTransaction();
        }

        public void Complete()
        {
            Transaction.Commit();
        }

        /// <summary>
        /// Rolls back unless Complete ran, and closes the connection.
        /// </summary>
        public void Dispose()
        {
            owner.Value = null;
            Transaction.Dispose();
            Connection.Dispose();
        }
    }
}
