namespace CampaignEditor.Data.Database
{
    /// <summary>
    /// データコンテキストのトランザクションの中で使うデータベース
    /// </summary>
    public interface ITransactionDataAccess
    {
    }
}
