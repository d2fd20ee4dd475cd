using System;
using System.Data.SQLite;

namespace CampaignEditor.DBAccess
{
    /// <summary>
    /// データベースの接続を、開いているトランザクションとともに使わせる
    /// </summary>
    public interface IConnectionAccessor
    {
        /// <summary>接続とトランザクションを渡して処理を実行する</summary>
        T UseConnection<T>(Func<SQLiteConnection, SQLiteTransaction, T> action);
    }
}
