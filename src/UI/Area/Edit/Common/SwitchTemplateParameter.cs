namespace CampaignEditor.UI.Area.Edit.Common
{
    /// <summary>
    /// 編集コントロールを切り替える時の指定
    /// </summary>
    public sealed class SwitchTemplateParameter
    {
        /// <summary>表示する編集単位</summary>
        public EditType EditType { get; set; }

        /// <summary>行のタブで、選択行がキャンペーンであるか</summary>
        public bool? IsCampaign { get; set; }
    }
}
