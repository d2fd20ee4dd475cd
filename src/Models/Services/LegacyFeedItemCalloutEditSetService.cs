/*
 * Adapts the legacy edit-set base class to callout feed item rows. ColumnsMapping links each
 * property to a key, with calloutText as the key for FeedAttributeTextValue. ConvertValue swaps
 * eight enum-coded properties for their CodeMaster display text. Values that fail to parse, and
 * properties outside the switch, come back as the same object.
 */
using System;
using System.Collections.Generic;
using CampaignEditor.Code;
using CampaignEditor.Code.SponsoredSearch;
using CampaignEditor.Code.SponsoredSearch.Common;

namespace CampaignEditor.Models.Services
{
    public class LegacyFeedItemCalloutEditSetService : LegacyEditSetServiceBase
    {
        #region IEditSetService コアロジック部分

        /// <summary>
        /// Nine properties map to an empty string, among them ApprovalStatus, ErrorBit, Advanced
        /// and ReviewFeedAttributeTextValue. ConvertValue still has cases for three of these:
        /// ApprovalStatus, ErrorBit and Advanced.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            {"Id", "id"},
            {"FeedItemId", "feedItemId"},
            {"AccountId", "accountId"},
            {"CampaignId", "campaignId"},
            {"AdGroupId", "adGroupId"},
            {"CampaignName", "campaignName"},
            {"AdGroupName", "adGroupName"},
            {"ApprovalStatus", ""},
            {"DisapprovalReasonCodes", ""},
            {"PlaceholderType", ""},
            {"FeedAttributeTextValue", "calloutText"},
            {"DevicePreference", "devicePreference"},
            {"DlDate", "dlDate"},
            {"Shape", "shape"},
            {"Status", "status"},
            {"ReflectedDate", "reflectedDate"},
            {"ErrorColumnInfo", ""},
            {"StartDate", "startDate"},
            {"EndDate", "endDate"},
            {"Scheduling", "scheduling"},
            {"DlStartDate", ""},
            {"DlEndDate", ""},
            {"ErrorBit", ""},
            {"CampaignTrackId", "campaignTrackId"},
            {"AdGroupTrackId", "adGroupTrackId"},
            {"FeedItemTrackId", "feedItemTrackId"},
            {"Advanced", ""},
            {"ReviewFeedAttributeTextValue", ""},
            {"ExtensionType", "extensionType"},
            {"UserStatus", "userStatus"},
        };

        /// <summary>
        /// Each case first checks for null, because ToString on null would throw. It then tries to
        /// parse the string form as one enum and hands a parsed member to
        /// CodeMaster.GetDisplayText. Parsing is case-sensitive, so a name spelled in a different
        /// case than the declared member falls through unchanged.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "ApprovalStatus":
                    ApprovalStatus approvalStatusResult;
                    return (value != null && Enum.TryParse(value.ToString(), out approvalStatusResult)) ? CodeMaster.GetDisplayText(approvalStatusResult) : value;
                case "DevicePreference":
                    // DevicePreference parses as InputDevicePreference, and ExtensionType parses
                    // as InputExtensionType, not as types named after the properties.
                    InputDevicePreference devicePreferenceResult;
                    return (value != null && Enum.TryParse(value.ToString(), out devicePreferenceResult)) ? CodeMaster.GetDisplayText(devicePreferenceResult) : value;
                case "Shape":
                    EntityShape shapeResult;
                    return (value != null && Enum.TryParse(value.ToString(), out shapeResult)) ? CodeMaster.GetDisplayText(shapeResult) : value;
                case "Status":
                    EntityStatus statusResult;
                    return (value != null && Enum.TryParse(value.ToString(), out statusResult)) ? CodeMaster.GetDisplayText(statusResult) : value;
                case "ErrorBit":
                    ErrorBit errorBitResult;
                    return (value != null && Enum.TryParse(value.ToString(), out errorBitResult)) ? CodeMaster.GetDisplayText(errorBitResult) : value;
                case "Advanced":
                    // Advanced parses as AdvancedFlag. Its column key is empty, but the conversion
                    // does not depend on the key.
                    AdvancedFlag advancedResult;
                    return (value != null && Enum.TryParse(value.ToString(), out advancedResult)) ? CodeMaster.GetDisplayText(advancedResult) : value;
                case "ExtensionType":
                    InputExtensionType extensionTypeResult;
                    return (value != null && Enum.TryParse(value.ToString(), out extensionTypeResult)) ? CodeMaster.GetDisplayText(extensionTypeResult) : value;
                case "UserStatus":
                    UserStatus userStatusResult;
                    return (value != null && Enum.TryParse(value.ToString(), out userStatusResult)) ? CodeMaster.GetDisplayText(userStatusResult) : value;
                // StartDate, EndDate, Scheduling, the id and track-id columns and the callout text
                // have no case and leave through the final return unchanged.
                default:
                    break;
            }
            return value;
        }
        #endregion
    }
}
