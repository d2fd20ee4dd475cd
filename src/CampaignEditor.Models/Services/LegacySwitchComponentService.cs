namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// 表示するコンポーネントを切り替えるサービス
    /// </summary>
    public interface ISwitchComponentService
    {
    }

    /// <summary>
    /// 表示するコンポーネントを切り替えるサービス（呼ばれるメンバーは無い）
    /// </summary>
    public class LegacySwitchComponentService : ISwitchComponentService
    {
    }
}
