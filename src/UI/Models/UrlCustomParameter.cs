namespace CampaignEditor.UI.Models
{
    /// <summary>
    /// サブウィンドウで編集する値
    /// </summary>
    public abstract class SubWindowContent
    {
        /// <summary>値</summary>
        public string Value { get; set; }

        /// <summary>サブウィンドウで値が確定されたか</summary>
        public bool IsApplied { get; set; }
    }

    /// <summary>
    /// カスタムパラメータ
    /// </summary>
    public sealed class UrlCustomParameter : SubWindowContent
    {
    }

    /// <summary>
    /// 配信スケジュール（曜日・時間帯）
    /// </summary>
    public sealed class UrlDayOfTheWeek : SubWindowContent
    {
    }
}
