/*
 * Serves shared phone-number feed items to the base edit-set service with the same pair of
 * overrides as the other feed-item services. ColumnsMapping lists the full UpdateSharedPhoneNumber
 * feed-item shape, but gives non-empty keys to only a subset. Among them, FeedAttributePhoneValue
 * is paired with "phoneNumber" and ReviewFeedAttributePhoneValue with a key of its own.
 * ConvertValue converts ten enum-backed properties to CodeMaster display text when the value
 * parses, and leaves everything else, including the phone values themselves, as received.
 */
namespace CampaignEditor.Models.Services
{
    using CampaignEditor.Code;
    using CampaignEditor.Code.SponsoredSearch;
    using CampaignEditor.Code.SponsoredSearch.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// フィード > 共有アイテム > 電話番号オプション（Phone Number）へ一括編集をする時のサービス
    /// </summary>
    public class LegacySharedPhoneNumberEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// Each instance gets its own dictionary from this initializer. A duplicate property name
        /// in the list throws ArgumentException during construction, and keys match property names
        /// case-sensitively. DevicePreference, Advanced and the structured-snippet properties are
        /// present with empty-string values rather than omitted.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { nameof(UpdateSharedPhoneNumber.Id), "id" },
            { nameof(UpdateSharedPhoneNumber.FeedItemId), "feedItemId" },
            { nameof(UpdateSharedPhoneNumber.AccountId), "accountId" },
            { nameof(UpdateSharedPhoneNumber.ApprovalStatus), "approvalStatus" },
            { nameof(UpdateSharedPhoneNumber.DisapprovalReasonCodes), "disapprovalReasonCodes" },
            { nameof(UpdateSharedPhoneNumber.PlaceholderType), "" },
            { nameof(UpdateSharedPhoneNumber.FeedAttributeTextValue), "" },
            { nameof(UpdateSharedPhoneNumber.FeedAttributePhoneValue), "phoneNumber" },
            { nameof(UpdateSharedPhoneNumber.DevicePreference), "" },
            { nameof(UpdateSharedPhoneNumber.DlDate), "dlDate" },
            { nameof(UpdateSharedPhoneNumber.Shape), "shape" },
            { nameof(UpdateSharedPhoneNumber.Status), "status" },
            { nameof(UpdateSharedPhoneNumber.ReflectedDate), "reflectedDate" },
            { nameof(UpdateSharedPhoneNumber.ErrorColumnInfo), "" },
            { nameof(UpdateSharedPhoneNumber.StartDate), "startDate" },
            { nameof(UpdateSharedPhoneNumber.EndDate), "endDate" },
            { nameof(UpdateSharedPhoneNumber.Scheduling), "scheduling" },
            { nameof(UpdateSharedPhoneNumber.DlStartDate), "" },
            { nameof(UpdateSharedPhoneNumber.DlEndDate), "" },
            { nameof(UpdateSharedPhoneNumber.ErrorBit), "" },
            { nameof(UpdateSharedPhoneNumber.FeedItemTrackId), "feedItemTrackId" },
            { nameof(UpdateSharedPhoneNumber.FeedAttributeAdvancedUrlValue), "" },
            { nameof(UpdateSharedPhoneNumber.FeedAttributeAdvancedMobileUrlValue), "" },
            { nameof(UpdateSharedPhoneNumber.FeedAttributeTrackingUrlValue), "" },
            { nameof(UpdateSharedPhoneNumber.CustomParameters), "" },
            { nameof(UpdateSharedPhoneNumber.Advanced), "" },
            { nameof(UpdateSharedPhoneNumber.ReviewFeedAttributeTextValue), "" },
            { nameof(UpdateSharedPhoneNumber.ReviewFeedAttributeAdvancedUrlValue), "" },
            { nameof(UpdateSharedPhoneNumber.ReviewFeedAttributeAdvancedMobileUrlValue), "" },
            { nameof(UpdateSharedPhoneNumber.ReviewFeedAttributeTrackingUrlValue), "" },
            { nameof(UpdateSharedPhoneNumber.ReviewCustomParameters), "" },
            { nameof(UpdateSharedPhoneNumber.ReviewFeedAttributePhoneValue), "reviewFeedAttributePhoneValue" },
            { nameof(UpdateSharedPhoneNumber.FeedAttributeStructuredSnippetHeader), "" },
            { nameof(UpdateSharedPhoneNumber.FeedAttributeStructuredSnippetValues), "" },
            { nameof(UpdateSharedPhoneNumber.ReviewFeedAttributeStructuredSnippetHeader), "" },
            { nameof(UpdateSharedPhoneNumber.ReviewFeedAttributeStructuredSnippetValues), "" },
            { nameof(UpdateSharedPhoneNumber.TrademarkStatus), "" },
            { nameof(UpdateSharedPhoneNumber.InvalidedTrademarks), "" },
            { nameof(UpdateSharedPhoneNumber.QuickLinkDescription1), "quickLinkDescription1" },
            { nameof(UpdateSharedPhoneNumber.ReviewQuickLinkDescription1), "reviewQuickLinkDescription1" },
            { nameof(UpdateSharedPhoneNumber.QuickLinkDescription2), "quickLinkDescription2" },
            { nameof(UpdateSharedPhoneNumber.ReviewQuickLinkDescription2), "reviewQuickLinkDescription2" },
            { nameof(UpdateSharedPhoneNumber.ExtensionType), "extensionType" }
        };
        /// <summary>
        /// Converts only by property name and never looks at ColumnsMapping. A property paired with
        /// an empty key, such as DevicePreference, is therefore still converted when its value
        /// parses.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            // Exact ordinal comparison against nameof constants; an unknown or null name reaches
            // default and returns value untouched.
            switch (propertyName)
            {
                case nameof(UpdateSharedPhoneNumber.ApprovalStatus):
                    // A null value, or one whose ToString returns null, fails the pattern and is
                    // returned as null. ApprovalStatus parsing is case-sensitive and also accepts
                    // numeric text; "4" parses to the value 4, defined or not, and GetDisplayText
                    // receives it.
                    return value?.ToString() is string stringValueApprovalStatus && Enum.TryParse(stringValueApprovalStatus, out ApprovalStatus resultApprovalStatus) ? CodeMaster.GetDisplayText(resultApprovalStatus) : value;
                case nameof(UpdateSharedPhoneNumber.DevicePreference):
                    // InputDevicePreference is the enum used for DevicePreference; a boxed member
                    // of it round-trips, because its ToString produces the member name.
                    return value?.ToString() is string stringValueDevicePreference && Enum.TryParse(stringValueDevicePreference, out InputDevicePreference resultDevicePreference) ? CodeMaster.GetDisplayText(resultDevicePreference) : value;
                case nameof(UpdateSharedPhoneNumber.Shape):
                    return value?.ToString() is string stringValueShape && Enum.TryParse(stringValueShape, out EntityShape resultShape) ? CodeMaster.GetDisplayText(resultShape) : value;
                case nameof(UpdateSharedPhoneNumber.Status):
                    return value?.ToString() is string stringValueStatus && Enum.TryParse(stringValueStatus, out EntityStatus resultStatus) ? CodeMaster.GetDisplayText(resultStatus) : value;
                case nameof(UpdateSharedPhoneNumber.ErrorBit):
                    return value?.ToString() is string stringValueErrorBit && Enum.TryParse(stringValueErrorBit, out ErrorBit resultErrorBit) ? CodeMaster.GetDisplayText(resultErrorBit) : value;
                case nameof(UpdateSharedPhoneNumber.Advanced):
                    // AdvancedFlag text converts here even though this service pairs Advanced with
                    // an empty key.
                    return value?.ToString() is string stringValueAdvanced && Enum.TryParse(stringValueAdvanced, out AdvancedFlag resultAdvanced) ? CodeMaster.GetDisplayText(resultAdvanced) : value;
                case nameof(UpdateSharedPhoneNumber.FeedAttributeStructuredSnippetHeader):
                    // Both snippet headers parse as StructuredSnippetHeader, so the live and
                    // review columns convert identically.
                    return value?.ToString() is string stringValueFeedAttributeStructuredSnippetHeader && Enum.TryParse(stringValueFeedAttributeStructuredSnippetHeader, out StructuredSnippetHeader resultFeedAttributeStructuredSnippetHeader) ? CodeMaster.GetDisplayText(resultFeedAttributeStructuredSnippetHeader) : value;
                case nameof(UpdateSharedPhoneNumber.ReviewFeedAttributeStructuredSnippetHeader):
                    return value?.ToString() is string stringValueReviewFeedAttributeStructuredSnippetHeader && Enum.TryParse(stringValueReviewFeedAttributeStructuredSnippetHeader, out StructuredSnippetHeader resultReviewFeedAttributeStructuredSnippetHeader) ? CodeMaster.GetDisplayText(resultReviewFeedAttributeStructuredSnippetHeader) : value;
                case nameof(UpdateSharedPhoneNumber.TrademarkStatus):
                    // Text that names no LocalTrademarkStatus member, for example "none?", fails
                    // TryParse and is returned unchanged.
                    return value?.ToString() is string stringValueTrademarkStatus && Enum.TryParse(stringValueTrademarkStatus, out LocalTrademarkStatus resultTrademarkStatus) ? CodeMaster.GetDisplayText(resultTrademarkStatus) : value;
                case nameof(UpdateSharedPhoneNumber.ExtensionType):
                    // ExtensionType parses as InputExtensionType; a successful parse always
                    // returns CodeMaster's text in place of the raw value.
                    return value?.ToString() is string stringValueExtensionType && Enum.TryParse(stringValueExtensionType, out InputExtensionType resultExtensionType) ? CodeMaster.GetDisplayText(resultExtensionType) : value;
                default:
                    // Phone numbers, URLs, quick-link descriptions, dates and IDs are returned
                    // exactly as supplied, with their runtime type unchanged.
                    return value;
            }
        }
    }
}
