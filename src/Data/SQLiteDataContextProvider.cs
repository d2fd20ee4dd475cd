/*
 * Lazily opens one SQLiteDataContext for the file and hands it out from GetCurrent until Dispose
 * drops it. The account id is only stored and returned by GetValidAccountId and is never used to
 * open the file.
 */
using System;
using CampaignEditor.Data.Database;

namespace CampaignEditor.Data
{
    /// <summary>
    /// アカウントの SQLite ファイルのデータコンテキストを渡す（アプリケーションがアカウントごとに作り、使い終えたら Dispose する）
    /// </summary>
    public class SQLiteDataContextProvider : IDataContextProvider, IProcessingAccount, IDisposable
    {
        private readonly string _databaseFilePath;
        private readonly long _accountId;
        private SQLiteDataContext _current;

        /// <param name="databaseFilePath">アカウントの SQLite ファイル（無ければスキーマを作る）</param>
        /// <param name="accountId">アカウント ID</param>
        public SQLiteDataContextProvider(string databaseFilePath, long accountId)
        {
            _databaseFilePath = databaseFilePath;
            _accountId = accountId;
        }

        /// <summary>
        /// The first call opens the file, creating its schema if it is missing; later calls return
        /// the same context.
        /// </summary>
        public IDataContext GetCurrent() => _current ?? (_current = new SQLiteDataContext(_databaseFilePath));

        public long GetValidAccountId() => _accountId;

        /// <summary>データコンテキストを閉じる（次の GetCurrent で開き直す）</summary>
        public void Dispose()
        {
            _current?.Dispose();
            _current = null;
        }
    }
}
