/*
 * Single catalogue of the search-condition masters, with one nested sealed class per entity kind.
 * Each class is built on ConditionConstructionMaster with its name and entity types from
 * EntityTypeCollection. Every condition item is a get-only string property whose body is Field(),
 * and a ConditionField attribute marks items typed by an enum, Number or DateTime. Instance is
 * created during static initialization: the master properties' initializers run first, then the
 * private constructor gathers all 24 masters into Collection in a fixed order, through which
 * callers can walk them.
 */
using System.Collections.Generic;
using CampaignEditor.Code.SponsoredSearch;
using CampaignEditor.UI.Controls.ConditionConstruction.Common;
using static CampaignEditor.UI.Components.ConditionConstruction.Types.SearchConditionGroupType;

namespace CampaignEditor.SponsoredSearch
{
    /// <summary>
    /// 検索条件のマスタ（エンティティごと）の一覧
    /// </summary>
    /// <remarks>項目の種類は属性で示す（属性のない項目は文字列）</remarks>
    public sealed class ConditionEntityTypeCollection
    {
        /// <summary>
        /// Read on each access. The master constructors also read it while Instance is being built,
        /// so EntityTypeCollection.Instance must be usable at that point.
        /// </summary>
        private static EntityTypeCollection Types => EntityTypeCollection.Instance;

        /// <summary>
        /// Created once by a static initializer. The constructor is private, so this is the only
        /// instance, and every master object is shared through it.
        /// </summary>
        public static ConditionEntityTypeCollection Instance { get; } = new ConditionEntityTypeCollection();

        private ConditionEntityTypeCollection()
        {
            // The master properties' initializers run before this body, so none of them is null
            // here. A new master needs both a property below and an entry in this list, and this
            // list's order is the order of Collection.
            Collection = new ConditionConstructionMaster[]
            {
                Campaign, AdGroup, AdGroupAd, AdGroupCriterion, CampaignCriterion, CampaignSharedSet,
                FeedItemQuickLink, FeedItemPhoneNumber, FeedItemCallout, FeedItemStructuredSnippet, GeoTarget, DayOfTheWeekTimeZone,
                RetargetingListAssociations, PageFeedTarget, SharedQuickLink, SharedPhoneNumber, SharedCallout, SharedStructuredSnippet,
                RetargetingList, BiddingStrategy, AccountShared, SharedCriterion, SharedPageFeed, SharedLabel,
            };
        }

        /// <summary>すべての検索条件マスタ</summary>
        public IReadOnlyList<ConditionConstructionMaster> Collection { get; }

        /// <summary>
        /// Each master is created once per collection instance and cannot be replaced, because
        /// these properties have no setter.
        /// </summary>
        public CampaignMaster Campaign { get; } = new CampaignMaster();
        public AdGroupMaster AdGroup { get; } = new AdGroupMaster();
        public AdGroupAdMaster AdGroupAd { get; } = new AdGroupAdMaster();
        public AdGroupCriterionMaster AdGroupCriterion { get; } = new AdGroupCriterionMaster();
        public CampaignCriterionMaster CampaignCriterion { get; } = new CampaignCriterionMaster();
        public CampaignSharedSetMaster CampaignSharedSet { get; } = new CampaignSharedSetMaster();
        public FeedItemQuickLinkMaster FeedItemQuickLink { get; } = new FeedItemQuickLinkMaster();
        public FeedItemPhoneNumberMaster FeedItemPhoneNumber { get; } = new FeedItemPhoneNumberMaster();
        public FeedItemCalloutMaster FeedItemCallout { get; } = new FeedItemCalloutMaster();
        public FeedItemStructuredSnippetMaster FeedItemStructuredSnippet { get; } = new FeedItemStructuredSnippetMaster();
        public GeoTargetMaster GeoTarget { get; } = new GeoTargetMaster();
        public DayOfTheWeekTimeZoneMaster DayOfTheWeekTimeZone { get; } = new DayOfTheWeekTimeZoneMaster();
        public RetargetingListAssociationsMaster RetargetingListAssociations { get; } = new RetargetingListAssociationsMaster();
        public PageFeedTargetMaster PageFeedTarget { get; } = new PageFeedTargetMaster();
        public SharedQuickLinkMaster SharedQuickLink { get; } = new SharedQuickLinkMaster();
        public SharedPhoneNumberMaster SharedPhoneNumber { get; } = new SharedPhoneNumberMaster();
        public SharedCalloutMaster SharedCallout { get; } = new SharedCalloutMaster();
        public SharedStructuredSnippetMaster SharedStructuredSnippet { get; } = new SharedStructuredSnippetMaster();
        public RetargetingListMaster RetargetingList { get; } = new RetargetingListMaster();
        public BiddingStrategyMaster BiddingStrategy { get; } = new BiddingStrategyMaster();
        public AccountSharedMaster AccountShared { get; } = new AccountSharedMaster();
        public SharedCriterionMaster SharedCriterion { get; } = new SharedCriterionMaster();
        public SharedPageFeedMaster SharedPageFeed { get; } = new SharedPageFeedMaster();
        public SharedLabelMaster SharedLabel { get; } = new SharedLabelMaster();

        /// <summary>
        /// Campaign conditions. This class and AdGroupMaster are the only masters whose base call
        /// passes a third type argument, here Types.CampaignStatus.
        /// </summary>
        public sealed class CampaignMaster : ConditionConstructionMaster
        {
            /// <summary>
            /// nameof(Campaign) is simply the text "Campaign" at compile time. Every master follows
            /// the same pattern with its own property name.
            /// </summary>
            public CampaignMaster() : base(nameof(Campaign), Types.Campaign, Types.CampaignStatus) { }

            /// <summary>
            /// Every item in every master has the same body, Field(), so items differ only in
            /// property name and in the ConditionField attribute they carry.
            /// </summary>
            public string LogicalNameCampaignName => Field();
            [ConditionField(typeof(UserStatus))] public string LogicalNameUserStatus => Field();
            [ConditionField(typeof(CampaignServingStatus))] public string LogicalNameServingStatus => Field();
            /// <summary>
            /// DateTime and Number here are members of SearchConditionGroupType, brought in by the
            /// using static directive. The file does not import System, so DateTime does not name
            /// System.DateTime.
            /// </summary>
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            /// <summary>
            /// In this master, Number marks Amount, the three bid multipliers, StandardBidCeiling,
            /// TargetCpa, TargetRoas and TargetImpressionShare.
            /// </summary>
            [ConditionField(Number)] public string LogicalNameAmount => Field();
            [ConditionField(typeof(BiddingStrategyType))] public string LogicalNameBiddingStrategyType => Field();
            /// <summary>
            /// BiddingStrategyName and BiddingStrategyId are text items, while the strategy type
            /// item beside them is enum-typed.
            /// </summary>
            public string LogicalNameBiddingStrategyName => Field();
            /// <summary>
            /// The bid multiplier items come in the order desktop, unprefixed, tablet, all Number;
            /// AdGroupMaster repeats the same three.
            /// </summary>
            [ConditionField(Number)] public string LogicalNameDesktopBidMultiplier => Field();
            [ConditionField(Number)] public string LogicalNameBidMultiplier => Field();
            [ConditionField(Number)] public string LogicalNameTabletBidMultiplier => Field();
            [ConditionField(typeof(NetworkCoverageType))] public string LogicalNameNetworkCoverageType => Field();
            [ConditionField(typeof(GeoTargetType))] public string LogicalNamePositiveGeoTargetType => Field();
            /// <summary>
            /// Inside this class, Campaign alone would find the outer Campaign property, so the
            /// enum is reached through its namespace path Code.SponsoredSearch.Campaign.
            /// </summary>
            [ConditionField(typeof(Code.SponsoredSearch.Campaign.NegativeGeoTargetType))] public string LogicalNameNegativeGeoTargetType => Field();
            /// <summary>
            /// CampaignType and AppStore are enum items, while AppId after them is text, like the
            /// tracking URL and custom parameter items below.
            /// </summary>
            [ConditionField(typeof(CampaignType))] public string LogicalNameCampaignType => Field();
            [ConditionField(typeof(AppStore))] public string LogicalNameAppStore => Field();
            public string LogicalNameAppId => Field();
            /// <summary>
            /// The tracking URL and custom parameter items each have a Review-prefixed twin, and
            /// all four are plain text.
            /// </summary>
            public string LogicalNameTrackingUrl => Field();
            public string LogicalNameReviewTrackingUrl => Field();
            public string LogicalNameCustomParameters => Field();
            public string LogicalNameReviewCustomParameters => Field();
            /// <summary>
            /// UrlApprovalStatus is enum-typed, but DisapprovalReasonCodes after it is plain text;
            /// AdGroupMaster repeats this pairing.
            /// </summary>
            [ConditionField(typeof(UrlApprovalStatus))] public string LogicalNameUrlApprovalStatus => Field();
            public string LogicalNameDisapprovalReasonCodes => Field();
            /// <summary>
            /// Id and TrackId items carry no Number attribute, so they are text items like the
            /// names.
            /// </summary>
            public string LogicalNameCampaignId => Field();
            public string LogicalNameCampaignTrackId => Field();
            public string LogicalNameBiddingStrategyId => Field();
            [ConditionField(typeof(TargetAll))] public string LogicalNameTargetAll => Field();
            public string LogicalNamePageFeedIds => Field();
            [ConditionField(Number)] public string LogicalNameStandardBidCeiling => Field();
            [ConditionField(Number)] public string LogicalNameTargetCpa => Field();
            [ConditionField(Number)] public string LogicalNameTargetRoas => Field();
            [ConditionField(typeof(Campaign_DasUseUrlsType))] public string LogicalNameDasUseUrlsType => Field();
            public string LogicalNameDomain => Field();
            /// <summary>
            /// TargetImpressionShareLocation is an enum item while TargetImpressionShare is Number;
            /// BiddingStrategyMaster has the same pair.
            /// </summary>
            [ConditionField(typeof(TargetImpressionShareLocation))] public string LogicalNameTargetImpressionShareLocation => Field();
            [ConditionField(Number)] public string LogicalNameTargetImpressionShare => Field();
            /// <summary>
            /// LabelNames appears as a text item in the campaign, ad group, ad and keyword masters.
            /// </summary>
            public string LogicalNameLabelNames => Field();
        }

        /// <summary>
        /// Ad group conditions. The base call passes Types.AdGroupStatus as a third argument, and
        /// the items include the parent's CampaignName and CampaignId besides the ad group's own.
        /// </summary>
        public sealed class AdGroupMaster : ConditionConstructionMaster
        {
            public AdGroupMaster() : base(nameof(AdGroup), Types.AdGroup, Types.AdGroupStatus) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            [ConditionField(typeof(UserStatus))] public string LogicalNameUserStatus => Field();
            /// <summary>
            /// MaxCpc is Number here, as it is in AdGroupCriterionMaster and PageFeedTargetMaster.
            /// </summary>
            [ConditionField(Number)] public string LogicalNameMaxCpc => Field();
            /// <summary>
            /// Uses BiddingStrategyType, as CampaignMaster does, whereas BiddingStrategyMaster uses
            /// BiddingStrategy_BiddingStrategyType.
            /// </summary>
            [ConditionField(typeof(BiddingStrategyType))] public string LogicalNameBiddingStrategyType => Field();
            public string LogicalNameBiddingStrategyName => Field();
            [ConditionField(Number)] public string LogicalNameTargetCpa => Field();
            [ConditionField(Number)] public string LogicalNameTargetRoas => Field();
            [ConditionField(Number)] public string LogicalNameDesktopBidMultiplier => Field();
            [ConditionField(Number)] public string LogicalNameBidMultiplier => Field();
            [ConditionField(Number)] public string LogicalNameTabletBidMultiplier => Field();
            /// <summary>
            /// The AdGroup_AdServingOptimizationStatus enum types an item only in this master.
            /// </summary>
            [ConditionField(typeof(AdGroup_AdServingOptimizationStatus))] public string LogicalNameAdServingOptimizationStatus => Field();
            public string LogicalNameTrackingUrl => Field();
            public string LogicalNameReviewTrackingUrl => Field();
            public string LogicalNameCustomParameters => Field();
            public string LogicalNameReviewCustomParameters => Field();
            [ConditionField(typeof(TargetAll))] public string LogicalNameTargetAll => Field();
            /// <summary>
            /// In this master and in CampaignMaster, approval is the UrlApprovalStatus enum. Ads,
            /// keywords and the shared feed items use ApprovalStatus instead.
            /// </summary>
            [ConditionField(typeof(UrlApprovalStatus))] public string LogicalNameUrlApprovalStatus => Field();
            public string LogicalNameDisapprovalReasonCodes => Field();
            public string LogicalNameCampaignId => Field();
            /// <summary>
            /// Ids come first, then track ids, for campaign and ad group, and all of them are text.
            /// </summary>
            public string LogicalNameAdGroupId => Field();
            public string LogicalNameCampaignTrackId => Field();
            public string LogicalNameAdGroupTrackId => Field();
            public string LogicalNameBiddingStrategyId => Field();
            public string LogicalNameLabelNames => Field();
        }

        /// <summary>
        /// Ad conditions, the largest master. Like every master after AdGroupMaster, its base call
        /// passes only the name and one entity type.
        /// </summary>
        public sealed class AdGroupAdMaster : ConditionConstructionMaster
        {
            public AdGroupAdMaster() : base(nameof(AdGroupAd), Types.AdGroupAd) { }

            /// <summary>
            /// Parent names come first, then the ad's own name, its status and its type; the type
            /// item is named LogicalNameType and typed by AdType.
            /// </summary>
            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            public string LogicalNameAdName => Field();
            [ConditionField(typeof(UserStatus))] public string LogicalNameUserStatus => Field();
            [ConditionField(typeof(AdType))] public string LogicalNameType => Field();
            /// <summary>
            /// Headline1 to 3 and Description1 and 2 are plain text items.
            /// </summary>
            public string LogicalNameHeadline1 => Field();
            public string LogicalNameHeadline2 => Field();
            public string LogicalNameHeadline3 => Field();
            public string LogicalNameDescription1 => Field();
            public string LogicalNameDescription2 => Field();
            /// <summary>
            /// Unlike the campaign, ad group and keyword masters, this master gives its URL,
            /// tracking and custom parameter items no Review twins.
            /// </summary>
            public string LogicalNameDisplayUrl => Field();
            public string LogicalNamePath1 => Field();
            public string LogicalNamePath2 => Field();
            public string LogicalNameUrl => Field();
            public string LogicalNameAdvancedUrl => Field();
            public string LogicalNameAdvancedMobileUrl => Field();
            public string LogicalNameTrackingUrl => Field();
            public string LogicalNameCustomParameters => Field();
            /// <summary>
            /// DevicePreference and AppStore are enum items, and AppId between them and the
            /// approval item is text.
            /// </summary>
            [ConditionField(typeof(InputDevicePreference))] public string LogicalNameDevicePreference => Field();
            [ConditionField(typeof(AppStore))] public string LogicalNameAppStore => Field();
            public string LogicalNameAppId => Field();
            [ConditionField(typeof(ApprovalStatus))] public string LogicalNameApprovalStatus => Field();
            public string LogicalNameDisapprovalReasonCodes => Field();
            /// <summary>
            /// Ids and then track ids for campaign, ad group and ad follow, all as text.
            /// </summary>
            public string LogicalNameCampaignId => Field();
            public string LogicalNameAdGroupId => Field();
            public string LogicalNameAdId => Field();
            public string LogicalNameCampaignTrackId => Field();
            public string LogicalNameAdGroupTrackId => Field();
            public string LogicalNameAdTrackId => Field();
            /// <summary>
            /// Here the pairs begin: RasHeadline1 to 15, then RasDescription1 to 4. Each text item
            /// is followed by its Location item typed PinnedField, so a text item and its location
            /// must keep the same number.
            /// </summary>
            public string LogicalNameRasHeadline1 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation1 => Field();
            public string LogicalNameRasHeadline2 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation2 => Field();
            public string LogicalNameRasHeadline3 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation3 => Field();
            public string LogicalNameRasHeadline4 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation4 => Field();
            public string LogicalNameRasHeadline5 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation5 => Field();
            public string LogicalNameRasHeadline6 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation6 => Field();
            public string LogicalNameRasHeadline7 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation7 => Field();
            public string LogicalNameRasHeadline8 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation8 => Field();
            public string LogicalNameRasHeadline9 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation9 => Field();
            public string LogicalNameRasHeadline10 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation10 => Field();
            public string LogicalNameRasHeadline11 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation11 => Field();
            public string LogicalNameRasHeadline12 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation12 => Field();
            public string LogicalNameRasHeadline13 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation13 => Field();
            public string LogicalNameRasHeadline14 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation14 => Field();
            public string LogicalNameRasHeadline15 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasHeadlineLocation15 => Field();
            /// <summary>
            /// Four description pairs follow the fifteen headline pairs, in the same
            /// text-then-PinnedField order.
            /// </summary>
            public string LogicalNameRasDescription1 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasDescriptionLocation1 => Field();
            public string LogicalNameRasDescription2 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasDescriptionLocation2 => Field();
            public string LogicalNameRasDescription3 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasDescriptionLocation3 => Field();
            public string LogicalNameRasDescription4 => Field();
            [ConditionField(typeof(PinnedField))] public string LogicalNameRasDescriptionLocation4 => Field();
            public string LogicalNameLabelNames => Field();
            /// <summary>
            /// TrademarkStatus has no attribute, so it is a text item even though similar status
            /// items elsewhere are enum-typed.
            /// </summary>
            public string LogicalNameTrademarkStatus => Field();
        }

        /// <summary>
        /// Keyword conditions under an ad group. They carry both parents' names and track ids
        /// before the keyword text.
        /// </summary>
        public sealed class AdGroupCriterionMaster : ConditionConstructionMaster
        {
            public AdGroupCriterionMaster() : base(nameof(AdGroupCriterion), Types.AdGroupCriterion) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            public string LogicalNameCampaignTrackId => Field();
            public string LogicalNameAdGroupTrackId => Field();
            public string LogicalNameText => Field();
            [ConditionField(typeof(UserStatus))] public string LogicalNameUserStatus => Field();
            /// <summary>
            /// The URL items come in pairs, each followed by its Review-prefixed twin:
            /// DestinationUrl, AdvancedUrl, AdvancedMobileUrl, TrackingUrl and CustomParameters.
            /// </summary>
            public string LogicalNameDestinationUrl => Field();
            public string LogicalNameReviewDestinationUrl => Field();
            public string LogicalNameAdvancedUrl => Field();
            public string LogicalNameReviewAdvancedUrl => Field();
            public string LogicalNameAdvancedMobileUrl => Field();
            public string LogicalNameReviewAdvancedMobileUrl => Field();
            public string LogicalNameTrackingUrl => Field();
            public string LogicalNameReviewTrackingUrl => Field();
            public string LogicalNameCustomParameters => Field();
            public string LogicalNameReviewCustomParameters => Field();
            [ConditionField(Number)] public string LogicalNameMaxCpc => Field();
            /// <summary>
            /// In all three keyword masters the item is spelled Matchtype with a lower-case t. Its
            /// enum is KeywordMatchType, whose display texts are also what the keyword database
            /// checks accept.
            /// </summary>
            [ConditionField(typeof(KeywordMatchType))] public string LogicalNameMatchtype => Field();
            [ConditionField(typeof(ApprovalStatus))] public string LogicalNameApprovalStatus => Field();
            public string LogicalNameDisapprovalReasonCodes => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameAdGroupId => Field();
            public string LogicalNameCriterionId => Field();
            public string LogicalNameCriterionTrackId => Field();
            public string LogicalNameLabelNames => Field();
            public string LogicalNameTrademarkStatus => Field();
        }

        /// <summary>
        /// Negative keyword conditions, with only seven items. AdGroupName and AdGroupId are
        /// present even though a campaign-level row has no ad group.
        /// </summary>
        public sealed class CampaignCriterionMaster : ConditionConstructionMaster
        {
            public CampaignCriterionMaster() : base(nameof(CampaignCriterion), Types.CampaignCriterion) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            public string LogicalNameText => Field();
            [ConditionField(typeof(KeywordMatchType))] public string LogicalNameMatchtype => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameAdGroupId => Field();
            public string LogicalNameCriterionId => Field();
        }

        /// <summary>
        /// Links between campaigns and shared lists: four text items, names and ids only.
        /// </summary>
        public sealed class CampaignSharedSetMaster : ConditionConstructionMaster
        {
            public CampaignSharedSetMaster() : base(nameof(CampaignSharedSet), Types.CampaignSharedSet) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameSharedListName => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameSharedListId => Field();
        }

        /// <summary>
        /// Quick link items of campaigns and ad groups, 28 in all. The text, URL, custom parameter
        /// and description items each come with a Review twin.
        /// </summary>
        public sealed class FeedItemQuickLinkMaster : ConditionConstructionMaster
        {
            public FeedItemQuickLinkMaster() : base(nameof(FeedItemQuickLink), Types.FeedItemQuickLink) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            public string LogicalNameFeedAttributeTextValue => Field();
            public string LogicalNameReviewFeedAttributeTextValue => Field();
            public string LogicalNameFeedAttributeAdvancedUrlValue => Field();
            public string LogicalNameReviewFeedAttributeAdvancedUrlValue => Field();
            public string LogicalNameFeedAttributeAdvancedMobileUrlValue => Field();
            public string LogicalNameReviewFeedAttributeAdvancedMobileUrlValue => Field();
            public string LogicalNameFeedAttributeTrackingUrlValue => Field();
            public string LogicalNameReviewFeedAttributeTrackingUrlValue => Field();
            public string LogicalNameCustomParameters => Field();
            public string LogicalNameReviewCustomParameters => Field();
            [ConditionField(typeof(InputDevicePreference))] public string LogicalNameDevicePreference => Field();
            /// <summary>
            /// StartDate and EndDate are DateTime items, but Scheduling next to them has no
            /// attribute and is text. The same trio appears in every feed-item and shared-item
            /// master.
            /// </summary>
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            public string LogicalNameScheduling => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameAdGroupId => Field();
            /// <summary>
            /// FeedItemId and FeedItemTrackId follow the parent ids and track ids, as in the other
            /// feed-item masters.
            /// </summary>
            public string LogicalNameFeedItemId => Field();
            public string LogicalNameCampaignTrackId => Field();
            public string LogicalNameAdGroupTrackId => Field();
            public string LogicalNameFeedItemTrackId => Field();
            public string LogicalNameQuickLinkDescription1 => Field();
            public string LogicalNameReviewQuickLinkDescription1 => Field();
            public string LogicalNameQuickLinkDescription2 => Field();
            public string LogicalNameReviewQuickLinkDescription2 => Field();
            /// <summary>
            /// Format is typed by InputExtensionType in all four feed-item masters and all four
            /// shared ones. Only the feed-item masters end with a UserStatus item.
            /// </summary>
            [ConditionField(typeof(InputExtensionType))] public string LogicalNameFormat => Field();
            [ConditionField(typeof(UserStatus))] public string LogicalNameUserStatus => Field();
        }

        /// <summary>
        /// Phone number items. Unlike the quick link, callout and structured snippet masters, this
        /// master has no DevicePreference item.
        /// </summary>
        public sealed class FeedItemPhoneNumberMaster : ConditionConstructionMaster
        {
            public FeedItemPhoneNumberMaster() : base(nameof(FeedItemPhoneNumber), Types.FeedItemPhoneNumber) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            /// <summary>
            /// The phone value and its Review twin are text items.
            /// </summary>
            public string LogicalNameFeedAttributePhoneValue => Field();
            public string LogicalNameReviewFeedAttributePhoneValue => Field();
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            public string LogicalNameScheduling => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameAdGroupId => Field();
            public string LogicalNameFeedItemId => Field();
            public string LogicalNameCampaignTrackId => Field();
            public string LogicalNameAdGroupTrackId => Field();
            public string LogicalNameFeedItemTrackId => Field();
            [ConditionField(typeof(InputExtensionType))] public string LogicalNameFormat => Field();
            [ConditionField(typeof(UserStatus))] public string LogicalNameUserStatus => Field();
        }

        /// <summary>
        /// Callout items, with DevicePreference placed right after the names and before the callout
        /// text and its Review twin.
        /// </summary>
        public sealed class FeedItemCalloutMaster : ConditionConstructionMaster
        {
            public FeedItemCalloutMaster() : base(nameof(FeedItemCallout), Types.FeedItemCallout) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            [ConditionField(typeof(InputDevicePreference))] public string LogicalNameDevicePreference => Field();
            public string LogicalNameFeedAttributeCalloutValue => Field();
            public string LogicalNameReviewFeedAttributeCalloutValue => Field();
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            public string LogicalNameScheduling => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameAdGroupId => Field();
            public string LogicalNameFeedItemId => Field();
            public string LogicalNameCampaignTrackId => Field();
            public string LogicalNameAdGroupTrackId => Field();
            public string LogicalNameFeedItemTrackId => Field();
            [ConditionField(typeof(InputExtensionType))] public string LogicalNameFormat => Field();
            [ConditionField(typeof(UserStatus))] public string LogicalNameUserStatus => Field();
        }

        /// <summary>
        /// Structured snippet items, with DevicePreference right after the names and the header and
        /// values pairs after the track ids.
        /// </summary>
        public sealed class FeedItemStructuredSnippetMaster : ConditionConstructionMaster
        {
            public FeedItemStructuredSnippetMaster() : base(nameof(FeedItemStructuredSnippet), Types.FeedItemStructuredSnippet) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            [ConditionField(typeof(InputDevicePreference))] public string LogicalNameDevicePreference => Field();
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            public string LogicalNameScheduling => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameAdGroupId => Field();
            public string LogicalNameFeedItemId => Field();
            public string LogicalNameCampaignTrackId => Field();
            public string LogicalNameAdGroupTrackId => Field();
            public string LogicalNameFeedItemTrackId => Field();
            /// <summary>
            /// The header and its Review twin are StructuredSnippetHeader enum items, while the
            /// values and their Review twin are text.
            /// </summary>
            [ConditionField(typeof(StructuredSnippetHeader))] public string LogicalNameFeedAttributeStructuredSnippetHeader => Field();
            [ConditionField(typeof(StructuredSnippetHeader))] public string LogicalNameReviewFeedAttributeStructuredSnippetHeader => Field();
            public string LogicalNameFeedAttributeStructuredSnippetValues => Field();
            public string LogicalNameReviewFeedAttributeStructuredSnippetValues => Field();
            [ConditionField(typeof(InputExtensionType))] public string LogicalNameFormat => Field();
            [ConditionField(typeof(UserStatus))] public string LogicalNameUserStatus => Field();
        }

        /// <summary>
        /// Location targeting at campaign level only, with no ad group items.
        /// </summary>
        public sealed class GeoTargetMaster : ConditionConstructionMaster
        {
            public GeoTargetMaster() : base(nameof(GeoTarget), Types.GeoTarget) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameProvinceCode => Field();
            /// <summary>
            /// Excluded uses ExcludedType here, as it does in RetargetingListAssociationsMaster and
            /// PageFeedTargetMaster, while ProvinceCode above is text.
            /// </summary>
            [ConditionField(typeof(ExcludedType))] public string LogicalNameExcluded => Field();
            /// <summary>
            /// BidMultiplier is Number here and in DayOfTheWeekTimeZoneMaster.
            /// </summary>
            [ConditionField(Number)] public string LogicalNameBidMultiplier => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameCampaignTrackId => Field();
        }

        /// <summary>
        /// Day and time targeting at campaign level. The From and To items are text, not DateTime.
        /// </summary>
        public sealed class DayOfTheWeekTimeZoneMaster : ConditionConstructionMaster
        {
            public DayOfTheWeekTimeZoneMaster() : base(nameof(DayOfTheWeekTimeZone), Types.DayOfTheWeekTimeZone) { }

            public string LogicalNameCampaignName => Field();
            [ConditionField(Number)] public string LogicalNameBidMultiplier => Field();
            /// <summary>
            /// The enum is named by its namespace path Code.SponsoredSearch.DayOfWeek rather than
            /// by the simple name.
            /// </summary>
            [ConditionField(typeof(Code.SponsoredSearch.DayOfWeek))] public string LogicalNameDayOfWeek => Field();
            public string LogicalNameFrom => Field();
            public string LogicalNameTo => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameCampaignTrackId => Field();
        }

        /// <summary>
        /// Target list links to campaigns and ad groups. The list's own items from
        /// RetargetingListMaster are repeated here, plus Excluded, BidMultiplier, Owner,
        /// TargetListTrackId and the parents' names and ids.
        /// </summary>
        public sealed class RetargetingListAssociationsMaster : ConditionConstructionMaster
        {
            public RetargetingListAssociationsMaster() : base(nameof(RetargetingListAssociations), Types.RetargetingListAssociations) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            [ConditionField(typeof(ExcludedType))] public string LogicalNameExcluded => Field();
            [ConditionField(Number)] public string LogicalNameBidMultiplier => Field();
            public string LogicalNameTargetListName => Field();
            /// <summary>
            /// RulesConbinations, Reach and ReachStorageSpan are Number items; RulesConbinations is
            /// spelled the same way in RetargetingListMaster.
            /// </summary>
            [ConditionField(Number)] public string LogicalNameRulesConbinations => Field();
            [ConditionField(Number)] public string LogicalNameReach => Field();
            [ConditionField(typeof(TargetListType))] public string LogicalNameTargetListType => Field();
            /// <summary>
            /// TargetListType, ReachStorageStatus and, further down, Owner and ClosingReason are
            /// enum items, each typed by its own enum.
            /// </summary>
            [ConditionField(typeof(ReachStorageStatus))] public string LogicalNameReachStorageStatus => Field();
            [ConditionField(Number)] public string LogicalNameReachStorageSpan => Field();
            public string LogicalNameTargetListDescription => Field();
            /// <summary>
            /// IsDateSpecific is typed IsDateSpecificRule, and the StartDate and EndDate items
            /// after it are DateTime.
            /// </summary>
            [ConditionField(typeof(IsDateSpecificRule))] public string LogicalNameIsDateSpecific => Field();
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameAdGroupId => Field();
            public string LogicalNameTargetListId => Field();
            [ConditionField(typeof(TargetListOwner))] public string LogicalNameOwner => Field();
            public string LogicalNameCampaignTrackId => Field();
            public string LogicalNameAdGroupTrackId => Field();
            public string LogicalNameTargetListTrackId => Field();
            [ConditionField(typeof(ClosingReason))] public string LogicalNameClosingReason => Field();
        }

        /// <summary>
        /// Page feed targeting: three operand and argument pairs, numbered 1 to 3. Each Operand is
        /// a WebpageConditionType item and each Argument is text.
        /// </summary>
        public sealed class PageFeedTargetMaster : ConditionConstructionMaster
        {
            public PageFeedTargetMaster() : base(nameof(PageFeedTarget), Types.PageFeedTarget) { }

            public string LogicalNameCampaignName => Field();
            public string LogicalNameAdGroupName => Field();
            [ConditionField(typeof(ExcludedType))] public string LogicalNameExcluded => Field();
            [ConditionField(typeof(UserStatus))] public string LogicalNameUserStatus => Field();
            /// <summary>
            /// MaxCpc is Number, alongside the usual UserStatus and ExcludedType items.
            /// </summary>
            [ConditionField(Number)] public string LogicalNameMaxCpc => Field();
            [ConditionField(typeof(WebpageConditionType))] public string LogicalNameOperand1 => Field();
            [ConditionField(typeof(WebpageConditionType))] public string LogicalNameOperand2 => Field();
            [ConditionField(typeof(WebpageConditionType))] public string LogicalNameOperand3 => Field();
            public string LogicalNameArgument1 => Field();
            public string LogicalNameArgument2 => Field();
            public string LogicalNameArgument3 => Field();
            public string LogicalNameCampaignId => Field();
            public string LogicalNameAdGroupId => Field();
            public string LogicalNameCriterionId => Field();
            public string LogicalNameCriterionTrackId => Field();
        }

        /// <summary>
        /// Shared quick links: the quick link items without campaign, ad group or UserStatus items,
        /// with ApprovalStatus, DisapprovalReasonCodes and TrademarkStatus added.
        /// </summary>
        public sealed class SharedQuickLinkMaster : ConditionConstructionMaster
        {
            public SharedQuickLinkMaster() : base(nameof(SharedQuickLink), Types.SharedQuickLink) { }

            public string LogicalNameFeedAttributeTextValue => Field();
            public string LogicalNameReviewFeedAttributeTextValue => Field();
            public string LogicalNameFeedAttributeAdvancedUrlValue => Field();
            public string LogicalNameReviewFeedAttributeAdvancedUrlValue => Field();
            public string LogicalNameFeedAttributeAdvancedMobileUrlValue => Field();
            public string LogicalNameReviewFeedAttributeAdvancedMobileUrlValue => Field();
            public string LogicalNameFeedAttributeTrackingUrlValue => Field();
            public string LogicalNameReviewFeedAttributeTrackingUrlValue => Field();
            public string LogicalNameCustomParameters => Field();
            public string LogicalNameReviewCustomParameters => Field();
            [ConditionField(typeof(InputDevicePreference))] public string LogicalNameDevicePreference => Field();
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            public string LogicalNameScheduling => Field();
            [ConditionField(typeof(ApprovalStatus))] public string LogicalNameApprovalStatus => Field();
            public string LogicalNameDisapprovalReasonCodes => Field();
            /// <summary>
            /// With no parent items, the shared feed masters are identified only by FeedItemId and
            /// FeedItemTrackId.
            /// </summary>
            public string LogicalNameFeedItemId => Field();
            public string LogicalNameFeedItemTrackId => Field();
            public string LogicalNameQuickLinkDescription1 => Field();
            public string LogicalNameReviewQuickLinkDescription1 => Field();
            public string LogicalNameQuickLinkDescription2 => Field();
            public string LogicalNameReviewQuickLinkDescription2 => Field();
            [ConditionField(typeof(InputExtensionType))] public string LogicalNameFormat => Field();
            public string LogicalNameTrademarkStatus => Field();
        }

        /// <summary>
        /// Shared phone numbers: the feed phone items without parents or UserStatus, with
        /// ApprovalStatus and DisapprovalReasonCodes added but no TrademarkStatus.
        /// </summary>
        public sealed class SharedPhoneNumberMaster : ConditionConstructionMaster
        {
            public SharedPhoneNumberMaster() : base(nameof(SharedPhoneNumber), Types.SharedPhoneNumber) { }

            public string LogicalNameFeedAttributePhoneValue => Field();
            public string LogicalNameReviewFeedAttributePhoneValue => Field();
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            public string LogicalNameScheduling => Field();
            [ConditionField(typeof(ApprovalStatus))] public string LogicalNameApprovalStatus => Field();
            public string LogicalNameDisapprovalReasonCodes => Field();
            public string LogicalNameFeedItemId => Field();
            public string LogicalNameFeedItemTrackId => Field();
            [ConditionField(typeof(InputExtensionType))] public string LogicalNameFormat => Field();
        }

        /// <summary>
        /// Shared callouts are laid out like the feed callout master, without parent or UserStatus
        /// items and with the two approval items added.
        /// </summary>
        public sealed class SharedCalloutMaster : ConditionConstructionMaster
        {
            public SharedCalloutMaster() : base(nameof(SharedCallout), Types.SharedCallout) { }

            public string LogicalNameFeedAttributeCalloutValue => Field();
            public string LogicalNameReviewFeedAttributeCalloutValue => Field();
            [ConditionField(typeof(InputDevicePreference))] public string LogicalNameDevicePreference => Field();
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            public string LogicalNameScheduling => Field();
            [ConditionField(typeof(ApprovalStatus))] public string LogicalNameApprovalStatus => Field();
            public string LogicalNameDisapprovalReasonCodes => Field();
            public string LogicalNameFeedItemId => Field();
            public string LogicalNameFeedItemTrackId => Field();
            [ConditionField(typeof(InputExtensionType))] public string LogicalNameFormat => Field();
        }

        /// <summary>
        /// Shared structured snippets list the header and values pairs first, ahead of
        /// DevicePreference and the dates.
        /// </summary>
        public sealed class SharedStructuredSnippetMaster : ConditionConstructionMaster
        {
            public SharedStructuredSnippetMaster() : base(nameof(SharedStructuredSnippet), Types.SharedStructuredSnippet) { }

            [ConditionField(typeof(StructuredSnippetHeader))] public string LogicalNameFeedAttributeStructuredSnippetHeader => Field();
            [ConditionField(typeof(StructuredSnippetHeader))] public string LogicalNameReviewFeedAttributeStructuredSnippetHeader => Field();
            public string LogicalNameFeedAttributeStructuredSnippetValues => Field();
            public string LogicalNameReviewFeedAttributeStructuredSnippetValues => Field();
            [ConditionField(typeof(InputDevicePreference))] public string LogicalNameDevicePreference => Field();
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            public string LogicalNameScheduling => Field();
            [ConditionField(typeof(ApprovalStatus))] public string LogicalNameApprovalStatus => Field();
            public string LogicalNameDisapprovalReasonCodes => Field();
            public string LogicalNameFeedItemId => Field();
            public string LogicalNameFeedItemTrackId => Field();
            [ConditionField(typeof(InputExtensionType))] public string LogicalNameFormat => Field();
        }

        /// <summary>
        /// Target lists on their own: the list items of RetargetingListAssociationsMaster without
        /// parents, Excluded, BidMultiplier, Owner or TargetListTrackId.
        /// </summary>
        public sealed class RetargetingListMaster : ConditionConstructionMaster
        {
            public RetargetingListMaster() : base(nameof(RetargetingList), Types.RetargetingList) { }

            public string LogicalNameTargetListName => Field();
            [ConditionField(Number)] public string LogicalNameRulesConbinations => Field();
            [ConditionField(Number)] public string LogicalNameReach => Field();
            [ConditionField(DateTime)] public string LogicalNameStartDate => Field();
            [ConditionField(DateTime)] public string LogicalNameEndDate => Field();
            [ConditionField(typeof(TargetListType))] public string LogicalNameTargetListType => Field();
            [ConditionField(typeof(ReachStorageStatus))] public string LogicalNameReachStorageStatus => Field();
            [ConditionField(Number)] public string LogicalNameReachStorageSpan => Field();
            public string LogicalNameTargetListDescription => Field();
            [ConditionField(typeof(IsDateSpecificRule))] public string LogicalNameIsDateSpecific => Field();
            public string LogicalNameTargetListId => Field();
            [ConditionField(typeof(ClosingReason))] public string LogicalNameClosingReason => Field();
        }

        /// <summary>
        /// Bidding strategy items. Its type item uses BiddingStrategy_BiddingStrategyType, and
        /// TargetRoas, TargetCpa, BidCeiling, BidFloor and TargetImpressionShare are Number items.
        /// </summary>
        public sealed class BiddingStrategyMaster : ConditionConstructionMaster
        {
            public BiddingStrategyMaster() : base(nameof(BiddingStrategy), Types.BiddingStrategy) { }

            public string LogicalNameBiddingStrategyName => Field();
            [ConditionField(typeof(BiddingStrategy_BiddingStrategyType))] public string LogicalNameBiddingStrategyType => Field();
            [ConditionField(Number)] public string LogicalNameTargetRoas => Field();
            [ConditionField(Number)] public string LogicalNameTargetCpa => Field();
            [ConditionField(Number)] public string LogicalNameBidCeiling => Field();
            [ConditionField(Number)] public string LogicalNameBidFloor => Field();
            public string LogicalNameBiddingStrategyId => Field();
            [ConditionField(typeof(TargetImpressionShareLocation))] public string LogicalNameTargetImpressionShareLocation => Field();
            [ConditionField(Number)] public string LogicalNameTargetImpressionShare => Field();
        }

        /// <summary>
        /// AccountShared has just SharedListName and SharedListId, both text.
        /// </summary>
        public sealed class AccountSharedMaster : ConditionConstructionMaster
        {
            public AccountSharedMaster() : base(nameof(AccountShared), Types.AccountShared) { }

            public string LogicalNameSharedListName => Field();
            public string LogicalNameSharedListId => Field();
        }

        /// <summary>
        /// Shared list keywords are identified by SharedListId and CriterionId, and Matchtype is
        /// the only typed item.
        /// </summary>
        public sealed class SharedCriterionMaster : ConditionConstructionMaster
        {
            public SharedCriterionMaster() : base(nameof(SharedCriterion), Types.SharedCriterion) { }

            public string LogicalNameSharedListName => Field();
            public string LogicalNameText => Field();
            [ConditionField(typeof(KeywordMatchType))] public string LogicalNameMatchtype => Field();
            public string LogicalNameSharedListId => Field();
            public string LogicalNameCriterionId => Field();
        }

        /// <summary>
        /// Page feeds: four text items. The id item here is PageFeedId, while CampaignMaster has
        /// PageFeedIds.
        /// </summary>
        public sealed class SharedPageFeedMaster : ConditionConstructionMaster
        {
            public SharedPageFeedMaster() : base(nameof(SharedPageFeed), Types.SharedPageFeed) { }

            public string LogicalNamePageFeedId => Field();
            public string LogicalNamePageFeedName => Field();
            public string LogicalNameRepresentativeUrl => Field();
            public string LogicalNamePageFeedTrackId => Field();
        }

        /// <summary>
        /// Labels: name, color and description, all text. The LabelNames items in other masters are
        /// text too.
        /// </summary>
        public sealed class SharedLabelMaster : ConditionConstructionMaster
        {
            public SharedLabelMaster() : base(nameof(SharedLabel), Types.SharedLabel) { }

            public string LogicalNameLabelName => Field();
            public string LogicalNameLabelColor => Field();
            public string LogicalNameLabelDescription => Field();
        }
    }
}
