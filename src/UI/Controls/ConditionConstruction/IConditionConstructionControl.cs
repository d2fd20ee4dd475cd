namespace CampaignEditor.UI.Controls.ConditionConstruction
{
    /// <summary>
    /// 検索条件を組み立てるコントロール
    /// </summary>
    public interface IConditionConstructionControl
    {
        /// <summary>フォーカスを設定する</summary>
        void SetFocus();

        /// <summary>検索条件を削除する</summary>
        void ClearSearchFilter();

        /// <summary>検索条件を追加する</summary>
        /// <param name="query">条件式</param>
        void AddConditionQuery(string query);
    }
}
