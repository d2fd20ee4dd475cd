/*
 * Declares six plain classes whose properties are all typed object, with no constructors, logic or
 * validation, so every property starts as null and can hold a value of any type. All six share Id,
 * AccountId, DlDate, Shape, Status, ReflectedDate and ErrorBit. UpdateSharedCallout and
 * UpdateSharedPhoneNumber declare the same 43 properties in the same order.
 */
namespace CampaignEditor.Models
{
    /// <summary>一括編集の対象項目（列のマップのキー）</summary>
    public class UpdateRetargetingListAssociation
    {
        /// <summary>
        /// Nothing here fixes which type an Id holds (number, string or null), so readers must
        /// expect whatever writers store.
        /// </summary>
        public object Id { get; set; }
        public object AccountId { get; set; }
        /// <summary>
        /// CampaignId/CampaignName, AdGroupId/AdGroupName and TargetListId/TargetListName come as
        /// id and name pairs, and nothing here keeps a pair consistent.
        /// </summary>
        public object CampaignId { get; set; }
        public object CampaignName { get; set; }
        public object AdGroupId { get; set; }
        public object AdGroupName { get; set; }
        public object TargetListId { get; set; }
        public object TargetListName { get; set; }
        public object ComponentType { get; set; }
        public object Excluded { get; set; }
        public object BidMultiplier { get; set; }
        public object TargetAll { get; set; }
        public object Shape { get; set; }
        public object Status { get; set; }
        /// <summary>
        /// This is typed object, not the [Flags] ErrorBit enum, so no flag rules apply to what it
        /// holds.
        /// </summary>
        public object ErrorBit { get; set; }
        public object DlDate { get; set; }
        public object ReflectedDate { get; set; }
        public object Owner { get; set; }
        public object RetargetingTrackId { get; set; }
        public object ClosingReason { get; set; }
        public object ReachStorageStatus { get; set; }
        public object ReachStorageSpan { get; set; }
        public object RulesCombinations { get; set; }
        public object Reach { get; set; }
        public object TargetListType { get; set; }
        public object TargetListDescription { get; set; }
        public object IsDateSpecific { get; set; }
        /// <summary>
        /// StartDate and EndDate are independent values, and no order between them is checked.
        /// </summary>
        public object StartDate { get; set; }
        public object EndDate { get; set; }
    }

    /// <summary>一括編集の対象項目（列のマップのキー）</summary>
    public class UpdateRetargetingList
    {
        /// <summary>
        /// Has 32 properties. Unlike UpdateRetargetingListAssociation it has no CampaignName or
        /// AdGroupName, and it has separate TrackId properties for campaign, ad group and target
        /// list.
        /// </summary>
        public object Id { get; set; }
        public object AccountId { get; set; }
        public object AgreeDate { get; set; }
        public object ReviewStatus { get; set; }
        public object ReviewRequestDate { get; set; }
        public object CampaignId { get; set; }
        public object AdGroupId { get; set; }
        public object TargetListId { get; set; }
        public object TargetListType { get; set; }
        public object TargetListName { get; set; }
        public object TargetListDescription { get; set; }
        public object ReachStorageStatus { get; set; }
        public object ReachStorageSpan { get; set; }
        public object Reach { get; set; }
        public object RulesCombinations { get; set; }
        public object Snippet { get; set; }
        public object IsAllVisitor { get; set; }
        public object IsDateSpecific { get; set; }
        public object StartDate { get; set; }
        public object EndDate { get; set; }
        /// <summary>
        /// DlStartDate and DlEndDate are a second date pair beside StartDate and EndDate, and they
        /// are also not checked against each other.
        /// </summary>
        public object DlStartDate { get; set; }
        public object DlEndDate { get; set; }
        public object Shape { get; set; }
        public object Status { get; set; }
        public object ErrorBit { get; set; }
        public object DlDate { get; set; }
        public object ReflectedDate { get; set; }
        public object CampaignTrackId { get; set; }
        public object AdGroupTrackId { get; set; }
        public object TargetListTrackId { get; set; }
        public object Owner { get; set; }
        public object ClosingReason { get; set; }
    }

    /// <summary>一括編集の対象項目（列のマップのキー）</summary>
    public class UpdateSharedCallout
    {
        public object Id { get; set; }
        public object FeedItemId { get; set; }
        public object AccountId { get; set; }
        public object ApprovalStatus { get; set; }
        public object DisapprovalReasonCodes { get; set; }
        public object PlaceholderType { get; set; }
        public object FeedAttributeTextValue { get; set; }
        public object FeedAttributePhoneValue { get; set; }
        public object DevicePreference { get; set; }
        public object DlDate { get; set; }
        public object Shape { get; set; }
        public object Status { get; set; }
        public object ReflectedDate { get; set; }
        /// <summary>
        /// ErrorColumnInfo appears in this class, UpdateSharedPhoneNumber and UpdateSharedPageFeed,
        /// but not in the retargeting or criterion classes.
        /// </summary>
        public object ErrorColumnInfo { get; set; }
        public object StartDate { get; set; }
        public object EndDate { get; set; }
        public object Scheduling { get; set; }
        public object DlStartDate { get; set; }
        public object DlEndDate { get; set; }
        public object ErrorBit { get; set; }
        public object FeedItemTrackId { get; set; }
        public object FeedAttributeAdvancedUrlValue { get; set; }
        public object FeedAttributeAdvancedMobileUrlValue { get; set; }
        public object FeedAttributeTrackingUrlValue { get; set; }
        public object CustomParameters { get; set; }
        public object Advanced { get; set; }
        /// <summary>
        /// Each Review-prefixed property pairs with the property of the same name without the
        /// prefix, e.g. ReviewFeedAttributeTextValue with FeedAttributeTextValue. The two are
        /// separate slots, and setting one leaves the other unchanged.
        /// </summary>
        public object ReviewFeedAttributeTextValue { get; set; }
        public object ReviewFeedAttributeAdvancedUrlValue { get; set; }
        public object ReviewFeedAttributeAdvancedMobileUrlValue { get; set; }
        public object ReviewFeedAttributeTrackingUrlValue { get; set; }
        public object ReviewCustomParameters { get; set; }
        public object ReviewFeedAttributePhoneValue { get; set; }
        /// <summary>
        /// The structured snippet header and values are two separate properties, and each has its
        /// own Review twin.
        /// </summary>
        public object FeedAttributeStructuredSnippetHeader { get; set; }
        public object FeedAttributeStructuredSnippetValues { get; set; }
        public object ReviewFeedAttributeStructuredSnippetHeader { get; set; }
        public object ReviewFeedAttributeStructuredSnippetValues { get; set; }
        public object TrademarkStatus { get; set; }
        public object InvalidedTrademarks { get; set; }
        /// <summary>
        /// QuickLinkDescription1 and QuickLinkDescription2 each have a Review twin declared right
        /// after them.
        /// </summary>
        public object QuickLinkDescription1 { get; set; }
        public object ReviewQuickLinkDescription1 { get; set; }
        public object QuickLinkDescription2 { get; set; }
        public object ReviewQuickLinkDescription2 { get; set; }
        public object ExtensionType { get; set; }
    }

    /// <summary>一括編集の対象項目（列のマップのキー）</summary>
    public class UpdateSharedCriterion
    {
        /// <summary>
        /// With 12 properties, this is the smallest class in the file.
        /// </summary>
        public object Id { get; set; }
        public object AccountId { get; set; }
        public object SharedListId { get; set; }
        public object SharedListName { get; set; }
        public object CriterionId { get; set; }
        public object Text { get; set; }
        /// <summary>
        /// The name is Matchtype with a lowercase t. Reflection looks up names case-sensitively by
        /// default, so a lookup by string must use this exact spelling.
        /// </summary>
        public object Matchtype { get; set; }
        public object DlDate { get; set; }
        public object Shape { get; set; }
        public object Status { get; set; }
        public object ReflectedDate { get; set; }
        public object ErrorBit { get; set; }
    }

    /// <summary>一括編集の対象項目（列のマップのキー）</summary>
    public class UpdateSharedPageFeed
    {
        public object Id { get; set; }
        public object AccountId { get; set; }
        public object PageFeedId { get; set; }
        public object PageFeedName { get; set; }
        public object RepresentativeUrl { get; set; }
        /// <summary>
        /// The eight Count properties are independent, and no relation among them, such as a sum
        /// matching EntityCount, is enforced.
        /// </summary>
        public object EntityCount { get; set; }
        public object ApprovedCount { get; set; }
        public object PendingCount { get; set; }
        /// <summary>
        /// ApprovedCount, ReviewCount, DisapprovedCount and ApprovedWithReviewCount echo
        /// ApprovalStatus member names, while PendingCount, PreDisapprovedCount and
        /// PostDisapprovedCount have no member there.
        /// </summary>
        public object ApprovedWithReviewCount { get; set; }
        public object ReviewCount { get; set; }
        public object DisapprovedCount { get; set; }
        public object PreDisapprovedCount { get; set; }
        public object PostDisapprovedCount { get; set; }
        public object PageFeedTrackId { get; set; }
        public object DlDate { get; set; }
        public object Shape { get; set; }
        public object Status { get; set; }
        public object ReflectedDate { get; set; }
        public object ErrorBit { get; set; }
        public object ErrorColumnInfo { get; set; }
    }

    /// <summary>一括編集の対象項目（列のマップのキー）</summary>
    public class UpdateSharedPhoneNumber
    {
        /// <summary>
        /// Same shape as UpdateSharedCallout, including the structured snippet, quick link and
        /// trademark properties, even though those are not phone-number fields by name.
        /// </summary>
        public object Id { get; set; }
        public object FeedItemId { get; set; }
        public object AccountId { get; set; }
        public object ApprovalStatus { get; set; }
        public object DisapprovalReasonCodes { get; set; }
        public object PlaceholderType { get; set; }
        public object FeedAttributeTextValue { get; set; }
        public object FeedAttributePhoneValue { get; set; }
        public object DevicePreference { get; set; }
        public object DlDate { get; set; }
        public object Shape { get; set; }
        public object Status { get; set; }
        public object ReflectedDate { get; set; }
        public object ErrorColumnInfo { get; set; }
        public object StartDate { get; set; }
        public object EndDate { get; set; }
        public object Scheduling { get; set; }
        public object DlStartDate { get; set; }
        public object DlEndDate { get; set; }
        public object ErrorBit { get; set; }
        public object FeedItemTrackId { get; set; }
        public object FeedAttributeAdvancedUrlValue { get; set; }
        public object FeedAttributeAdvancedMobileUrlValue { get; set; }
        public object FeedAttributeTrackingUrlValue { get; set; }
        public object CustomParameters { get; set; }
        public object Advanced { get; set; }
        public object ReviewFeedAttributeTextValue { get; set; }
        public object ReviewFeedAttributeAdvancedUrlValue { get; set; }
        public object ReviewFeedAttributeAdvancedMobileUrlValue { get; set; }
        public object ReviewFeedAttributeTrackingUrlValue { get; set; }
        public object ReviewCustomParameters { get; set; }
        public object ReviewFeedAttributePhoneValue { get; set; }
        public object FeedAttributeStructuredSnippetHeader { get; set; }
        public object FeedAttributeStructuredSnippetValues { get; set; }
        public object ReviewFeedAttributeStructuredSnippetHeader { get; set; }
        public object ReviewFeedAttributeStructuredSnippetValues { get; set; }
        public object TrademarkStatus { get; set; }
        public object InvalidedTrademarks { get; set; }
        public object QuickLinkDescription1 { get; set; }
        public object ReviewQuickLinkDescription1 { get; set; }
        public object QuickLinkDescription2 { get; set; }
        public object ReviewQuickLinkDescription2 { get; set; }
        /// <summary>
        /// This property is typed object, not the InputExtensionType enum that lists the four
        /// extension kinds.
        /// </summary>
        public object ExtensionType { get; set; }
    }
}
