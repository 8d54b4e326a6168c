// Stand-in for SQL Server, which can't be had here. An ADO.NET provider that DataAccess.DBHelper
// picks through the connection string's providerName and a DbProviderFactories entry, e.g.
//   <add name="SQL Server stand-in" invariant="SqlServerStandIn"
//        type="SqlServerStandIn.SqlServerStandInFactory, SqlServerStandIn" />
// Every statement really runs on SQLite (Mono.Data.Sqlite; the connection string is SQLite's,
// e.g. "Data Source=im.db"). Commands take the SqlParameter objects the DALs create and turn the
// T-SQL forms the given SQL uses into SQLite's: SELECT TOP n, GETDATE(), ISNULL, CONVERT(type, x)
// and CONVERT(varchar(8), d, 112), LEN, SUBSTRING, and int IDENTITY(1,1) PRIMARY KEY columns.
// Under a TransactionScope, every connection of that transaction shares one SQLite connection
// and transaction, committed or rolled back with the scope.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Transactions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Only connections, commands and adapters are overridden here, so CreateParameter and the
    /// other creators keep DbProviderFactory's base behaviour and return null, whereas
    /// SqlClientFactory returns SqlClient objects.
    /// </summary>
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new StandInDataAdapter();
        }
    }

    public sealed class StandInDataAdapter : DbDataAdapter
    {
    }

    public sealed class StandInConnection : DbConnection
    {
        private ConnectionState state = ConnectionState.Closed;
        private SqliteConnection own;
        internal SqliteConnection Inner { get; private set; }
        internal SqliteTransaction InnerTransaction { get; private set; }

        public override string ConnectionString { get; set; }
        /// <summary>
        /// An empty string here, whereas SqlConnection gives the name of the current database.
        /// </summary>
        public override string Database { get { return ""; } }
        /// <summary>
        /// The whole connection string is returned, where SqlConnection gives only the server name.
        /// </summary>
        public override string DataSource { get { return ConnectionString; } }
        public override string ServerVersion { get { return "SQLite"; } }
        public override ConnectionState State { get { return state; } }

        public override void Open()
        {
            if (Transaction.Current != null)
            {
                SharedTransaction shared = SharedTransaction.For(Transaction.Current, ConnectionString);
                Inner = shared.Connection;
                InnerTransaction = shared.SqliteTransaction;
            }
            else
            {
                own = SharedTransaction.OpenSqlite(ConnectionString);
                Inner = own;
                InnerTransaction = null;
            }
            state = ConnectionState.Open;
        }

        public override void Close()
        {
            if (own != null)
            {
                own.Close();
                own = null;
            }
            Inner = null;
            InnerTransaction = null;
            state = ConnectionState.Closed;
        }

        /// <summary>
        /// Always throws in this stub, whereas SqlConnection switches the open connection to the
        /// named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// BeginTransaction always throws here, unlike SqlConnection, which starts a local
        /// transaction; only an ambient TransactionScope gives a transaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(System.Data.IsolationLevel isolationLevel)
        {
            throw new NotSupportedException("Use TransactionScope.");
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }
    }

    /// <summary>
    /// One SQLite connection and transaction for all the connections opened in one ambient
    /// System.Transactions transaction; it ends with that transaction.
    /// </summary>
    internal sealed class SharedTransaction : ISinglePhaseNotification
    {
        private static readonly Dictionary<Transaction, SharedTransaction> open = new Dictionary<Transaction, SharedTransaction>();
        private Transaction key;
        internal SqliteConnection Connection;
        internal SqliteTransaction SqliteTransaction;

        internal static SqliteConnection OpenSqlite(string connectionString)
        {
            // Mono.Data.Sqlite would enlist each connection itself, and a second connection in
            // the same scope would then find the database locked.
            using (new TransactionScope(TransactionScopeOption.Suppress))
            {
                SqliteConnection connection = new SqliteConnection(connectionString);
                connection.Open();
                return connection;
            }
        }

        internal static SharedTransaction For(Transaction transaction, string connectionString)
        {
            lock (open)
            {
                SharedTransaction shared;
                if (!open.TryGetValue(transaction, out shared))
                {
                    shared = new SharedTransaction { key = transaction, Connection = OpenSqlite(connectionString) };
                    shared.SqliteTransaction = shared.Connection.BeginTransaction();
                    transaction.EnlistVolatile(shared, EnlistmentOptions.None);
                    open.Add(transaction, shared);
                }
                return shared;
            }
        }

        private void End(bool commit)
        {
            lock (open)
            {
                open.Remove(key);
            }
            try
            {
                if (commit)
                {
                    SqliteTransaction.Commit();
                }
                else
                {
                    SqliteTransaction.Rollback();
                }
            }
            finally
            {
                Connection.Close();
            }
        }

        public void Prepare(PreparingEnlistment preparingEnlistment)
        {
            preparingEnlistment.Prepared();
        }

        public void Commit(Enlistment enlistment)
        {
            End(true);
            enlistment.Done();
        }

        public void Rollback(Enlistment enlistment)
        {
            End(false);
            enlistment.Done();
        }

        public void InDoubt(Enlistment enlistment)
        {
            End(false);
            enlistment.Done();
        }

        public void SinglePhaseCommit(SinglePhaseEnlistment singlePhaseEnlistment)
        {
            try
            {
                End(true);
                singlePhaseEnlistment.Committed();
            }
            catch (Exception ex)
            {
                singlePhaseEnlistment.Aborted(ex);
            }
        }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly StandInParameterCollection parameters = new StandInParameterCollection();

        public override string CommandText { get; set; }
        /// <summary>
        /// Stored but never passed to the SQLite command, so no timeout applies. SqlCommand stops a
        /// command after CommandTimeout seconds, 30 by default, while the default here is 0.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Does nothing in this stub, while SqlCommand tries to stop a command in progress.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing here, while SqlCommand prepares the statement on the server.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new System.Data.SqlClient.SqlParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteScalar();
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            StandInConnection connection = (StandInConnection)DbConnection;
            if (connection.InnerTransaction != null)
            {
                // The shared connection stays open until its transaction ends.
                behavior &= ~CommandBehavior.CloseConnection;
            }
            return ToSqlite().ExecuteReader(behavior);
        }

        private SqliteCommand ToSqlite()
        {
            // Only text commands run here; SqlCommand also executes stored procedures by name.
            if (CommandType != CommandType.Text)
            {
                throw new NotSupportedException("Only CommandType.Text.");
            }
            StandInConnection connection = (StandInConnection)DbConnection;
            SqliteCommand command = new SqliteCommand(Translate(CommandText), connection.Inner, connection.InnerTransaction);
            foreach (DbParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    // As on SQL Server: a parameter whose Value is null counts as not supplied.
                    throw new InvalidOperationException("The parameterized query expects the parameter '" + parameter.ParameterName + "', which was not supplied.");
                }
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
            }
            return command;
        }

        /// <summary>
        /// Turns the T-SQL forms of the given SQL into SQLite's.
        /// </summary>
        internal static string Translate(string sql)
        {
            const RegexOptions ignoreCase = RegexOptions.IgnoreCase;
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s", ignoreCase);
            if (top.Success)
            {
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            // SQLite's datetime() yields a text value in local time, while SQL Server's GETDATE()
            // gives a datetime value.
            sql = Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", "datetime('now','localtime')", ignoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", ignoreCase);
            sql = Regex.Replace(sql, @"\bLEN\s*\(", "LENGTH(", ignoreCase);
            sql = Regex.Replace(sql, @"\bSUBSTRING\s*\(", "SUBSTR(", ignoreCase);
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", ignoreCase);
            Match convert;
            while ((convert = Regex.Match(sql, @"\bCONVERT\s*\(", ignoreCase)).Success)
            {
                // CONVERT(type, expression[, style]); the arguments may hold parentheses.
                List<string> args = new List<string>();
                int depth = 0, start = convert.Index + convert.Length, i = start;
                for (; depth > 0 || sql[i] != ')'; i++)
                {
                    if (sql[i] == '(') depth++;
                    else if (sql[i] == ')') depth--;
                    else if (sql[i] == ',' && depth == 0)
                    {
                        args.Add(sql.Substring(start, i - start).Trim());
                        start = i + 1;
                    }
                }
                args.Add(sql.Substring(start, i - start).Trim());
                string sqlite = args.Count > 2 && args[2] == "112"
                    ? "strftime('%Y%m%d', " + args[1] + ")"
                    : "CAST(" + args[1] + " AS " + args[0] + ")";
                sql = sql.Substring(0, convert.Index) + sqlite + sql.Substring(i + 1);
            }
            return sql;
        }
    }

    /// <summary>
    /// Holds any DbParameter, such as the SqlParameter objects the DALs create.
    /// </summary>
    public sealed class StandInParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }

        public override int Add(object value)
        {
            items.Add((DbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains((DbParameter)value);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf((DbParameter)value);
        }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => p.ParameterName == parameterName);
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (DbParameter)value);
        }

        public override void Remove(object value)
        {
            items.Remove((DbParameter)value);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOf(parameterName)] = value;
        }
    }
}
