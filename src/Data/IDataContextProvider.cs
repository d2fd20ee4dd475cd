using CampaignEditor.Data.Database;

namespace CampaignEditor.Data
{
    /// <summary>
    /// 処理中のアカウントのデータコンテキストを渡す
    /// </summary>
    public interface IDataContextProvider
    {
        /// <summary>現在のデータコンテキストを取得する</summary>
        IDataContext GetCurrent();
    }

    /// <summary>
    /// データコンテキスト（アカウントのデータベースへのアクセスとそのトランザクション）
    /// </summary>
    public interface IDataContext
    {
        /// <summary>アカウントのデータベース</summary>
        ITransactionDataAccess Account { get; }

        /// <summary>トランザクションを確定し、次のトランザクションを開始する</summary>
        void Commit();
    }

    /// <summary>
    /// 処理中のアカウント
    /// </summary>
    public interface IProcessingAccount
    {
        /// <summary>処理中のアカウント ID を取得する</summary>
        long GetValidAccountId();
    }
}
