namespace CampaignEditor.Models
{
    /// <summary>
    /// エンティティ（検証の対象になるもの）
    /// </summary>
    public interface IEntity
    {
    }
}
