/*
 * Fixed Japanese captions for the edit area's tab pages.
 */
namespace CampaignEditor.UI.Area.Edit.Common
{
    /// <summary>
    /// 編集エリアのタブページの表示名
    /// </summary>
    public static class EditPageInfo
    {
        public const string Standard = "標準";
        public const string ParentCampaign = "親キャンペーン";
        public const string ParentAdGroup = "親広告グループ";
        public const string Relation = "行";
        public const string ResponsiveAd = "レスポンシブ広告";
    }
}
