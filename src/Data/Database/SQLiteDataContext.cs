/*
 * Owns one SQLite connection to an account file and keeps a transaction open on it from
 * construction until Dispose. Commit swaps in a fresh transaction, and UseConnection hands callers
 * the current pair, so all work through this context shares one transaction.
 */
using System;
using System.Data.SQLite;
using System.IO;
using CampaignEditor.DBAccess;

namespace CampaignEditor.Data.Database
{
    /// <summary>
    /// アカウントの SQLite ファイルのデータコンテキスト。開いたトランザクションを常に一つ持つ（Dispose で閉じる）
    /// </summary>
    public class SQLiteDataContext : IDataContext, ITransactionDataAccess, IConnectionAccessor, IDisposable
    {
        private readonly SQLiteConnection _connection;
        private SQLiteTransaction _transaction;

        public SQLiteDataContext(string databaseFilePath)
        {
            // Checked before Open, because opening a missing file creates it; the embedded schema
            // script then runs only for such a new file.
            var isNew = !File.Exists(databaseFilePath);
            _connection = new SQLiteConnection($"Data Source={databaseFilePath}");
            try
            {
                _connection.Open();
                if (isNew)
                {
                    using (var stream = typeof(SQLiteDataContext).Assembly.GetManifestResourceStream("CampaignEditor.Data.Database.AccountSchema.sql"))
                    using (var reader = new StreamReader(stream))
                    using (var command = new SQLiteCommand(reader.ReadToEnd(), _connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                _transaction = _connection.BeginTransaction();
            }
            catch
            {
                // A failure in opening, creating the schema or starting the transaction closes the
                // connection before rethrowing, so no handle is left behind.
                _connection.Dispose();
                throw;
            }
        }

        public ITransactionDataAccess Account => this;

        public void Commit()
        {
            _transaction.Commit();
            _transaction.Dispose();
            // A transaction a caller obtained earlier through UseConnection is disposed by now and
            // must not be reused.
            _transaction = _connection.BeginTransaction();
        }

        public T UseConnection<T>(Func<SQLiteConnection, SQLiteTransaction, T> action) => action(_connection, _transaction);

        /// <summary>確定していないトランザクションを戻し、ファイルを閉じる</summary>
        public void Dispose()
        {
            _transaction?.Dispose();
            _connection.Dispose();
        }
    }
}
