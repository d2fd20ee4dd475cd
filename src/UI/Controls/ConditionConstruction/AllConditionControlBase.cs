using System.Windows.Controls;

namespace CampaignEditor.UI.Controls.ConditionConstruction
{
    /// <summary>
    /// 検索条件のコントロールの基底（テンプレートで見た目を決める）
    /// </summary>
    public abstract class AllConditionControlBase : Control
    {
    }
}
