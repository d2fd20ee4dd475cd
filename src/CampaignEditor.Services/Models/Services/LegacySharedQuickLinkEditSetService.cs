/*
 * Prepares structured snippet rows for display by an edit-set view. A fixed table links each row
 * property name to a lowercase key, and ConvertValue turns coded properties into text from
 * CodeMaster. Both members override LegacyEditSetServiceBase, so that base class decides when the
 * table is read and when ConvertValue runs for each property. The code is the same as the quick
 * link service except for three mapping entries. There is no shared state beyond the per-instance
 * dictionary.
 */
namespace CampaignEditor.Models.Services
{
    using System.Collections.Generic;

    using CampaignEditor.Code;
    using CampaignEditor.Code.SponsoredSearch;
    using CampaignEditor.Code.SponsoredSearch.Common;

    /// <summary>
    /// This is the structured snippet variant. FeedAttributeTextValue maps to an empty string.
    /// FeedAttributeStructuredSnippetHeader and FeedAttributeStructuredSnippetValues get real keys.
    /// The quickLinkDescription entries are still mapped.
    /// </summary>
    public class LegacySharedQuickLinkEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// This getter-only auto-property builds one dictionary per instance, and every read
        /// returns that same object. Since it is a plain Dictionary, a caller that changes it
        /// changes the mapping for that instance only. Each initializer entry is an Add call, so a
        /// repeated property name throws ArgumentException when the service is constructed. The
        /// default string comparer is ordinal and case-sensitive, so a lookup must use the exact
        /// casing shown. Properties with an empty-string value are still present as keys, so they
        /// appear in enumeration and lookups.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
                                                                             {
                                                                                   { "Id", "id" },
                                                                                   { "FeedItemId", "feedItemId" },
                                                                                   { "AccountId", "accountId" },
                                                                                   { "ApprovalStatus", "approvalStatus" },
                                                                                   { "DisapprovalReasonCodes", "disapprovalReasonCodes" },
                                                                                   { "PlaceholderType", "" },
                                                                                   { "FeedAttributeTextValue", "quickLinkText" },
                                                                                   { "FeedAttributePhoneValue", "" },
                                                                                   { "DevicePreference", "devicePreference" },
                                                                                   { "DlDate", "dlDate" },
                                                                                   { "Shape", "shape" },
                                                                                   { "Status", "status" },
                                                                                   { "ReflectedDate", "reflectedDate" },
                                                                                   { "ErrorColumnInfo", "" },
                                                                                   { "StartDate", "startDate" },
                                                                                   { "EndDate", "endDate" },
                                                                                   { "Scheduling", "scheduling" },
                                                                                   { "DlStartDate", "" },
                                                                                   { "DlEndDate", "" },
                                                                                   { "ErrorBit", "" },
                                                                                   { "FeedItemTrackId", "feedItemTrackId" },
                                                                                   { "FeedAttributeAdvancedUrlValue", "feedAttributeAdvancedUrlValue" },
                                                                                   { "FeedAttributeAdvancedMobileUrlValue", "feedAttributeAdvancedMobileUrlValue" },
                                                                                   { "FeedAttributeTrackingUrlValue", "feedAttributeTrackingUrlValue" },
                                                                                   { "CustomParameters", "customParameters" },
                                                                                   { "Advanced", "advanced" },
                                                                                   { "ReviewFeedAttributeTextValue", "reviewFeedAttributeTextValue" },
                                                                                   { "ReviewFeedAttributeAdvancedUrlValue", "reviewFeedAttributeAdvancedUrlValue" },
                                                                                   { "ReviewFeedAttributeAdvancedMobileUrlValue", "reviewFeedAttributeAdvancedMobileUrlValue" },
                                                                                   { "ReviewFeedAttributeTrackingUrlValue", "reviewFeedAttributeTrackingUrlValue" },
                                                                                   { "ReviewCustomParameters", "reviewCustomParameters" },
                                                                                   { "ReviewFeedAttributePhoneValue", "reviewFeedAttributePhoneValue" },
                                                                                   { "FeedAttributeStructuredSnippetHeader", "" },
                                                                                   { "FeedAttributeStructuredSnippetValues", "" },
                                                                                   { "ReviewFeedAttributeStructuredSnippetHeader", "" },
                                                                                   { "ReviewFeedAttributeStructuredSnippetValues", "" },
                                                                                   { "TrademarkStatus", "" },
                                                                                   { "InvalidedTrademarks", "" },
                                                                                   { "QuickLinkDescription1", "quickLinkDescription1" },
                                                                                   { "ReviewQuickLinkDescription1", "reviewQuickLinkDescription1" },
                                                                                   { "QuickLinkDescription2", "quickLinkDescription2" },
                                                                                   { "ReviewQuickLinkDescription2", "reviewQuickLinkDescription2" },
                                                                                   { "ExtensionType", "extensionType" },
                                                                             };

        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "ApprovalStatus":
                    ApprovalStatus approvalStatus;
                    return value != null && ApprovalStatus.TryParse(value.ToString(), out approvalStatus)
                               ? CodeMaster.GetDisplayText(approvalStatus)
                               : value;
                case "DevicePreference":
                    InputDevicePreference devicePreference;
                    return value != null && InputDevicePreference.TryParse(value.ToString(), out devicePreference)
                               ? CodeMaster.GetDisplayText(devicePreference)
                               : value;
                case "Shape":
                    EntityShape shape;
                    return value != null && EntityShape.TryParse(value.ToString(), out shape)
                               ? CodeMaster.GetDisplayText(shape)
                               : value;
                case "Status":
                    EntityStatus status;
                    return value != null && EntityStatus.TryParse(value.ToString(), out status)
                               ? CodeMaster.GetDisplayText(status)
                               : value;
                case "ErrorBit":
                    ErrorBit errorBit;
                    return value != null && ErrorBit.TryParse(value.ToString(), out errorBit)
                               ? CodeMaster.GetDisplayText(errorBit)
                               : value;
                case "Advanced":
                    AdvancedFlag advancedFlag;
                    return value != null && AdvancedFlag.TryParse(value.ToString(), out advancedFlag)
                               ? CodeMaster.GetDisplayText(advancedFlag)
                               : value;
                case "FeedAttributeStructuredSnippetHeader":
                    StructuredSnippetHeader header;
                    return value != null && StructuredSnippetHeader.TryParse(value.ToString(), out header)
                               ? CodeMaster.GetDisplayText(header)
                               : value;
                case "ReviewFeedAttributeStructuredSnippetHeader":
                    StructuredSnippetHeader reviewHeader;
                    return value != null && StructuredSnippetHeader.TryParse(value.ToString(), out reviewHeader)
                               ? CodeMaster.GetDisplayText(reviewHeader)
                               : value;
                case "TrademarkStatus":
                    LocalTrademarkStatus trademarkStatus;
                    return value != null && LocalTrademarkStatus.TryParse(value.ToString(), out trademarkStatus)
                               ? CodeMaster.GetDisplayText(trademarkStatus)
                               : value;
                case "ExtensionType":
                    InputExtensionType extensionType;
                    return value != null && InputExtensionType.TryParse(value.ToString(), out extensionType)
                               ? CodeMaster.GetDisplayText(extensionType)
                               : value;
                default:
                    return value;
            }
        }
    }
}
