/*
 * A single shared registry of the sponsored search entity types. Each type is built with its own
 * property name (taken with nameof) and a Japanese label. The constructor gathers every one of the
 * 27 properties once into Collection, in a fixed order, for code that walks all types.
 */
using System.Collections.Generic;

namespace CampaignEditor.SponsoredSearch
{
    /// <summary>
    /// スポンサードサーチのエンティティの種類の一覧
    /// </summary>
    public sealed class EntityTypeCollection
    {
        /// <summary>
        /// The static initializer calls the private constructor, so every caller gets this one
        /// instance, and the EntityType objects compare as the same references.
        /// </summary>
        public static EntityTypeCollection Instance { get; } = new EntityTypeCollection();

        /// <summary>
        /// Auto-property initializers run before this body, so every EntityType property below is
        /// already assigned when the array reads them, and Collection never holds null.
        /// </summary>
        private EntityTypeCollection()
        {
            // This array's order is the order Collection exposes. A new entity type needs both its
            // property below and an entry here, or it won't appear when code walks Collection.
            Collection = new[]
            {
                Campaign, AdGroup, AdGroupAd, AdGroupCriterion, CampaignCriterion, BiddingStrategy, CampaignSharedSet,
                CampaignStatus, AdGroupStatus, DayOfTheWeekTimeZone, FeedFolder, FeedItemCallout, FeedItemPhoneNumber,
                FeedItemQuickLink, FeedItemStructuredSnippet, PageFeedTarget, RetargetingList, RetargetingListAssociations,
                SharedCallout, SharedCriterion, SharedPageFeed, SharedPhoneNumber, SharedQuickLink, SharedStructuredSnippet,
                AccountShared, GeoTarget, SharedLabel,
            };
        }

        /// <summary>すべてのエンティティの種類</summary>
        public IReadOnlyList<EntityType> Collection { get; }

        /// <summary>
        /// The key string comes from nameof, so renaming a property also changes the name its
        /// EntityType carries. For example, renaming Campaign changes the name passed in from
        /// "Campaign".
        /// </summary>
        public EntityType Campaign { get; } = new EntityType(nameof(Campaign), "キャンペーン");
        public EntityType AdGroup { get; } = new EntityType(nameof(AdGroup), "広告グループ");
        public EntityType AdGroupAd { get; } = new EntityType(nameof(AdGroupAd), "広告");
        public EntityType AdGroupCriterion { get; } = new EntityType(nameof(AdGroupCriterion), "キーワード");
        public EntityType CampaignCriterion { get; } = new EntityType(nameof(CampaignCriterion), "対象外キーワード");
        public EntityType BiddingStrategy { get; } = new EntityType(nameof(BiddingStrategy), "自動入札");
        public EntityType CampaignSharedSet { get; } = new EntityType(nameof(CampaignSharedSet), "対象外キーワードリストの関連付け");
        public EntityType CampaignStatus { get; } = new EntityType(nameof(CampaignStatus), "キャンペーンの配信設定");
        public EntityType AdGroupStatus { get; } = new EntityType(nameof(AdGroupStatus), "広告グループの配信設定");
        public EntityType DayOfTheWeekTimeZone { get; } = new EntityType(nameof(DayOfTheWeekTimeZone), "曜日・時間帯");
        public EntityType FeedFolder { get; } = new EntityType(nameof(FeedFolder), "フィードフォルダー");
        public EntityType FeedItemCallout { get; } = new EntityType(nameof(FeedItemCallout), "テキスト補足オプション");
        public EntityType FeedItemPhoneNumber { get; } = new EntityType(nameof(FeedItemPhoneNumber), "電話番号オプション");
        public EntityType FeedItemQuickLink { get; } = new EntityType(nameof(FeedItemQuickLink), "クイックリンクオプション");
        public EntityType FeedItemStructuredSnippet { get; } = new EntityType(nameof(FeedItemStructuredSnippet), "カテゴリ補足オプション");
        public EntityType PageFeedTarget { get; } = new EntityType(nameof(PageFeedTarget), "ページフィードのターゲット");
        public EntityType RetargetingList { get; } = new EntityType(nameof(RetargetingList), "ターゲットリスト");
        public EntityType RetargetingListAssociations { get; } = new EntityType(nameof(RetargetingListAssociations), "ターゲットリストの関連付け");
        public EntityType SharedCallout { get; } = new EntityType(nameof(SharedCallout), "共有テキスト補足オプション");
        public EntityType SharedCriterion { get; } = new EntityType(nameof(SharedCriterion), "対象外キーワードリスト");
        public EntityType SharedPageFeed { get; } = new EntityType(nameof(SharedPageFeed), "ページフィード");
        public EntityType SharedPhoneNumber { get; } = new EntityType(nameof(SharedPhoneNumber), "共有電話番号オプション");
        public EntityType SharedQuickLink { get; } = new EntityType(nameof(SharedQuickLink), "共有クイックリンクオプション");
        public EntityType SharedStructuredSnippet { get; } = new EntityType(nameof(SharedStructuredSnippet), "共有カテゴリ補足オプション");
        public EntityType AccountShared { get; } = new EntityType(nameof(AccountShared), "アカウント共有");
        public EntityType GeoTarget { get; } = new EntityType(nameof(GeoTarget), "地域");
        public EntityType SharedLabel { get; } = new EntityType(nameof(SharedLabel), "ラベル");
    }
}
