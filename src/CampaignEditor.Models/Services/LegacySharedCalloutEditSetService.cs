/*
 * Gives the base edit-set service what it needs for shared callout feed items: a table of
 * UpdateSharedCallout property names paired with string keys, and a converter that turns
 * enum-backed values into display text. The feed-item model carries text, phone, URL,
 * structured-snippet, trademark and quick-link properties, and every one of them appears in the
 * table. Only a few are paired with a non-empty key, FeedAttributeTextValue with "calloutText"
 * among them. Ten properties have a conversion. Each follows one rule: parse the value's text as
 * the property's enum, and on success return CodeMaster's display text; otherwise return the value
 * unchanged.
 */
namespace CampaignEditor.Models.Services
{
    using CampaignEditor.Code;
    using CampaignEditor.Code.SponsoredSearch;
    using CampaignEditor.Code.SponsoredSearch.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// フィード > 共有アイテム > 説明表示オプション（Callout）へ一括編集をする時のサービス
    /// </summary>
    public class LegacySharedCalloutEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// Built per instance by the property initializer through Add calls, so a duplicated
        /// property name throws ArgumentException at construction. Entries whose value is an empty
        /// string are still present keys, so ContainsKey returns true for them. Unlike the other
        /// entries, ExtensionType has no trailing comma, which the initializer syntax allows either
        /// way.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { nameof(UpdateSharedCallout.Id), "id" },
            { nameof(UpdateSharedCallout.FeedItemId), "feedItemId" },
            { nameof(UpdateSharedCallout.AccountId), "accountId" },
            { nameof(UpdateSharedCallout.ApprovalStatus), "approvalStatus" },
            { nameof(UpdateSharedCallout.DisapprovalReasonCodes), "disapprovalReasonCodes" },
            { nameof(UpdateSharedCallout.PlaceholderType), "" },
            { nameof(UpdateSharedCallout.FeedAttributeTextValue), "calloutText" },
            { nameof(UpdateSharedCallout.FeedAttributePhoneValue), "" },
            { nameof(UpdateSharedCallout.DevicePreference), "devicePreference" },
            { nameof(UpdateSharedCallout.DlDate), "dlDate" },
            { nameof(UpdateSharedCallout.Shape), "shape" },
            { nameof(UpdateSharedCallout.Status), "status" },
            { nameof(UpdateSharedCallout.ReflectedDate), "reflectedDate" },
            { nameof(UpdateSharedCallout.ErrorColumnInfo), "" },
            { nameof(UpdateSharedCallout.StartDate), "startDate" },
            { nameof(UpdateSharedCallout.EndDate), "endDate" },
            { nameof(UpdateSharedCallout.Scheduling), "scheduling" },
            { nameof(UpdateSharedCallout.DlStartDate), "" },
            { nameof(UpdateSharedCallout.DlEndDate), "" },
            { nameof(UpdateSharedCallout.ErrorBit), "" },
            { nameof(UpdateSharedCallout.FeedItemTrackId), "feedItemTrackId" },
            { nameof(UpdateSharedCallout.FeedAttributeAdvancedUrlValue), "" },
            { nameof(UpdateSharedCallout.FeedAttributeAdvancedMobileUrlValue), "" },
            { nameof(UpdateSharedCallout.FeedAttributeTrackingUrlValue), "" },
            { nameof(UpdateSharedCallout.CustomParameters), "" },
            { nameof(UpdateSharedCallout.Advanced), "" },
            { nameof(UpdateSharedCallout.ReviewFeedAttributeTextValue), "" },
            { nameof(UpdateSharedCallout.ReviewFeedAttributeAdvancedUrlValue), "" },
            { nameof(UpdateSharedCallout.ReviewFeedAttributeAdvancedMobileUrlValue), "" },
            { nameof(UpdateSharedCallout.ReviewFeedAttributeTrackingUrlValue), "" },
            { nameof(UpdateSharedCallout.ReviewCustomParameters), "" },
            { nameof(UpdateSharedCallout.ReviewFeedAttributePhoneValue), "" },
            { nameof(UpdateSharedCallout.FeedAttributeStructuredSnippetHeader), "" },
            { nameof(UpdateSharedCallout.FeedAttributeStructuredSnippetValues), "" },
            { nameof(UpdateSharedCallout.ReviewFeedAttributeStructuredSnippetHeader), "" },
            { nameof(UpdateSharedCallout.ReviewFeedAttributeStructuredSnippetValues), "" },
            { nameof(UpdateSharedCallout.TrademarkStatus), "" },
            { nameof(UpdateSharedCallout.InvalidedTrademarks), "" },
            { nameof(UpdateSharedCallout.QuickLinkDescription1), "quickLinkDescription1" },
            { nameof(UpdateSharedCallout.ReviewQuickLinkDescription1), "reviewQuickLinkDescription1" },
            { nameof(UpdateSharedCallout.QuickLinkDescription2), "quickLinkDescription2" },
            { nameof(UpdateSharedCallout.ReviewQuickLinkDescription2), "reviewQuickLinkDescription2" },
            { nameof(UpdateSharedCallout.ExtensionType), "extensionType" }
        };
        /// <summary>
        /// Converts a value only for the ten enum-backed properties listed in the switch. It never
        /// reads ColumnsMapping, so properties paired with an empty key, such as Advanced or
        /// TrademarkStatus, are still converted when asked.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            // An exact, case-sensitive match against nameof constants; a null propertyName goes to
            // default and returns value.
            switch (propertyName)
            {
                case nameof(UpdateSharedCallout.ApprovalStatus):
                    // A null value, or one whose ToString returns null, fails the type pattern and
                    // comes back as null. Parsing is case-sensitive and also takes numeric text,
                    // so "2" becomes the ApprovalStatus value 2, defined or not, and that value is
                    // passed to GetDisplayText.
                    return value?.ToString() is string stringValueApprovalStatus && Enum.TryParse(stringValueApprovalStatus, out ApprovalStatus resultApprovalStatus) ? CodeMaster.GetDisplayText(resultApprovalStatus) : value;
                case nameof(UpdateSharedCallout.DevicePreference):
                    // DevicePreference parses as InputDevicePreference; a boxed value of that enum
                    // round-trips, because its ToString gives the name TryParse expects.
                    return value?.ToString() is string stringValueDevicePreference && Enum.TryParse(stringValueDevicePreference, out InputDevicePreference resultDevicePreference) ? CodeMaster.GetDisplayText(resultDevicePreference) : value;
                case nameof(UpdateSharedCallout.Shape):
                    return value?.ToString() is string stringValueShape && Enum.TryParse(stringValueShape, out EntityShape resultShape) ? CodeMaster.GetDisplayText(resultShape) : value;
                case nameof(UpdateSharedCallout.Status):
                    return value?.ToString() is string stringValueStatus && Enum.TryParse(stringValueStatus, out EntityStatus resultStatus) ? CodeMaster.GetDisplayText(resultStatus) : value;
                case nameof(UpdateSharedCallout.ErrorBit):
                    return value?.ToString() is string stringValueErrorBit && Enum.TryParse(stringValueErrorBit, out ErrorBit resultErrorBit) ? CodeMaster.GetDisplayText(resultErrorBit) : value;
                case nameof(UpdateSharedCallout.Advanced):
                    // Advanced uses the AdvancedFlag enum even though the mapping pairs it with an
                    // empty string.
                    return value?.ToString() is string stringValueAdvanced && Enum.TryParse(stringValueAdvanced, out AdvancedFlag resultAdvanced) ? CodeMaster.GetDisplayText(resultAdvanced) : value;
                case nameof(UpdateSharedCallout.FeedAttributeStructuredSnippetHeader):
                    // The live header and the review header below both parse as
                    // StructuredSnippetHeader, so the same text gives the same display text for
                    // either property.
                    return value?.ToString() is string stringValueFeedAttributeStructuredSnippetHeader && Enum.TryParse(stringValueFeedAttributeStructuredSnippetHeader, out StructuredSnippetHeader resultFeedAttributeStructuredSnippetHeader) ? CodeMaster.GetDisplayText(resultFeedAttributeStructuredSnippetHeader) : value;
                case nameof(UpdateSharedCallout.ReviewFeedAttributeStructuredSnippetHeader):
                    return value?.ToString() is string stringValueReviewFeedAttributeStructuredSnippetHeader && Enum.TryParse(stringValueReviewFeedAttributeStructuredSnippetHeader, out StructuredSnippetHeader resultReviewFeedAttributeStructuredSnippetHeader) ? CodeMaster.GetDisplayText(resultReviewFeedAttributeStructuredSnippetHeader) : value;
                case nameof(UpdateSharedCallout.TrademarkStatus):
                    // TrademarkStatus parses as LocalTrademarkStatus; text naming no member of
                    // that enum, for example "x", fails and is returned as "x".
                    return value?.ToString() is string stringValueTrademarkStatus && Enum.TryParse(stringValueTrademarkStatus, out LocalTrademarkStatus resultTrademarkStatus) ? CodeMaster.GetDisplayText(resultTrademarkStatus) : value;
                case nameof(UpdateSharedCallout.ExtensionType):
                    return value?.ToString() is string stringValueExtensionType && Enum.TryParse(stringValueExtensionType, out InputExtensionType resultExtensionType) ? CodeMaster.GetDisplayText(resultExtensionType) : value;
                // URLs, text values, quick-link descriptions, dates and IDs pass through as the
                // caller supplied them, whatever their runtime type.
                default:
                    return value;
            }
        }
    }
}
