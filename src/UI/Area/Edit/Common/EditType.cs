using System;
using CampaignEditor.UI.Area.Edit.Views;

namespace CampaignEditor.UI.Area.Edit.Common
{
    /// <summary>
    /// 編集単位（フィールド名は編集するエンティティの種類の名前）
    /// </summary>
    /// <remarks>
    /// 行・レスポンシブ広告の編集単位は無いため、IsRelationTab と IsResponsiveAdTab を設定するフィールドはありません。
    /// </remarks>
    public enum EditType
    {
        [Edit(ViewType = typeof(EditView))]
        Campaign,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true)]
        AdGroup,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true, IsAdGroupTab = true)]
        AdGroupCriterion,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true, IsAdGroupTab = true)]
        CampaignCriterion,
        [Edit(ViewType = typeof(EditView))]
        BiddingStrategy,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true)]
        CampaignSharedSet,
        [Edit(ViewType = typeof(EditView))]
        CampaignStatus,
        [Edit(ViewType = typeof(EditView))]
        AdGroupStatus,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true)]
        DayOfTheWeekTimeZone,
        [Edit(ViewType = typeof(EditView))]
        FeedFolder,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true, IsAdGroupTab = true)]
        FeedItemCallout,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true, IsAdGroupTab = true)]
        FeedItemPhoneNumber,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true, IsAdGroupTab = true)]
        FeedItemQuickLink,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true, IsAdGroupTab = true)]
        FeedItemStructuredSnippet,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true, IsAdGroupTab = true)]
        PageFeedTarget,
        [Edit(ViewType = typeof(EditView))]
        RetargetingList,
        [Edit(ViewType = typeof(EditView), IsCampaignTab = true, IsAdGroupTab = true)]
        RetargetingListAssociations,
        [Edit(ViewType = typeof(EditView))]
        SharedCallout,
        [Edit(ViewType = typeof(EditView))]
        SharedCriterion,
        [Edit(ViewType = typeof(EditView))]
        SharedPageFeed,
        [Edit(ViewType = typeof(EditView))]
        SharedPhoneNumber,
        [Edit(ViewType = typeof(EditView))]
        SharedQuickLink,
        [Edit(ViewType = typeof(EditView))]
        SharedStructuredSnippet,
        /// <summary>レスポンシブ広告（編集ビューは無い）</summary>
        Ad,
    }

    /// <summary>
    /// 編集単位の表示の設定
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EditAttribute : Attribute
    {
        /// <summary>編集ビューの型</summary>
        public Type ViewType { get; set; }

        /// <summary>親キャンペーンのタブを表示するか</summary>
        public bool IsCampaignTab { get; set; }

        /// <summary>親広告グループのタブを表示するか</summary>
        public bool IsAdGroupTab { get; set; }

        /// <summary>行のタブを表示するか</summary>
        public bool IsRelationTab { get; set; }

        /// <summary>行のタブの編集単位（EditType の名前）</summary>
        public string RelationTabKey { get; set; }

        /// <summary>レスポンシブ広告のタブを表示するか</summary>
        public bool IsResponsiveAdTab { get; set; }
    }
}
