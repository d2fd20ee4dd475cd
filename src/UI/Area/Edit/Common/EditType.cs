/*
 * Lists the edit units, with one field per entity type name. Each field's EditAttribute says which
 * extra tabs its edit view shows. A field left without a setting keeps false, and ViewType is
 * always EditView whatever the field. Every field here that sets IsAdGroupTab also sets
 * IsCampaignTab.
 */
using System;
using CampaignEditor.UI.Area.Edit.Views;

namespace CampaignEditor.UI.Area.Edit.Common
{
    /// <summary>
    /// 編集単位（フィールド名は編集するエンティティの種類の名前。Edit 属性を持つものは一括編集サービスで編集する）
    /// </summary>
    /// <remarks>
    /// 行・レスポンシブ広告の編集単位は無いため、IsRelationTab と IsResponsiveAdTab を設定するフィールドはありません。
    /// </remarks>
    public enum EditType
    {
        /// <summary>
        /// No tab setting is given here, so Campaign shows neither the parent campaign tab nor the
        /// parent ad group tab.
        /// </summary>
        [Edit]
        Campaign,
        /// <summary>
        /// Ad groups sit under a campaign, so only the parent campaign tab is enabled.
        /// </summary>
        [Edit(IsCampaignTab = true)]
        AdGroup,
        /// <summary>
        /// Both parent tabs are enabled here, and the same pair is used by the feed item, page feed
        /// target and retargeting association units below.
        /// </summary>
        [Edit(IsCampaignTab = true, IsAdGroupTab = true)]
        AdGroupCriterion,
        [Edit(IsCampaignTab = true, IsAdGroupTab = true)]
        CampaignCriterion,
        [Edit]
        BiddingStrategy,
        [Edit(IsCampaignTab = true)]
        CampaignSharedSet,
        [Edit]
        CampaignStatus,
        [Edit]
        AdGroupStatus,
        [Edit(IsCampaignTab = true)]
        DayOfTheWeekTimeZone,
        [Edit]
        FeedFolder,
        [Edit(IsCampaignTab = true, IsAdGroupTab = true)]
        FeedItemCallout,
        [Edit(IsCampaignTab = true, IsAdGroupTab = true)]
        FeedItemPhoneNumber,
        [Edit(IsCampaignTab = true, IsAdGroupTab = true)]
        FeedItemQuickLink,
        [Edit(IsCampaignTab = true, IsAdGroupTab = true)]
        FeedItemStructuredSnippet,
        [Edit(IsCampaignTab = true, IsAdGroupTab = true)]
        PageFeedTarget,
        [Edit]
        RetargetingList,
        [Edit(IsCampaignTab = true, IsAdGroupTab = true)]
        RetargetingListAssociations,
        [Edit]
        SharedCallout,
        [Edit]
        SharedCriterion,
        [Edit]
        SharedPageFeed,
        [Edit]
        SharedPhoneNumber,
        [Edit]
        SharedQuickLink,
        /// <summary>
        /// The Ad field that follows has no Edit attribute, so reading EditAttribute from it
        /// returns nothing. Code that expects every field to carry the attribute must handle that
        /// case. Ad also has no same-named property in EntityTypeCollection.
        /// </summary>
        [Edit]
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
        /// <summary>編集ビューの型（すべての編集単位で共通の編集ビュー）</summary>
        public Type ViewType => typeof(EditView);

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
