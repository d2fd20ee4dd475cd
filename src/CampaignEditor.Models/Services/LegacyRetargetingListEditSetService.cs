/*
 * Supplies the audience-list entity's column table and value converter to the shared base class.
 * ColumnsMapping pairs UpdateRetargetingList property names with string keys. ConvertValue turns
 * values of nine enum-backed properties into CodeMaster display text. A value converts only when
 * its string form parses as the enum chosen for that property; anything else, including null, is
 * returned as received.
 */
namespace CampaignEditor.Models.Services
{
    using CampaignEditor.Code;
    using CampaignEditor.Code.SponsoredSearch;
    using CampaignEditor.Code.SponsoredSearch.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// オーディエンスリスト（RetargetingList）へ一括編集をする時のサービス
    /// </summary>
    public class LegacyRetargetingListEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// The initializer runs once per instance and uses Add, so a repeated property name fails
        /// construction with ArgumentException. CampaignId, AdGroupId, RulesCombinations,
        /// IsAllVisitor, the download date range, ErrorBit and the campaign and ad group track IDs
        /// are all paired with an empty string.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { nameof(UpdateRetargetingList.Id), "id" },
            { nameof(UpdateRetargetingList.AccountId), "accountId" },
            { nameof(UpdateRetargetingList.AgreeDate), "agreeDate" },
            { nameof(UpdateRetargetingList.ReviewStatus), "reviewStatus" },
            { nameof(UpdateRetargetingList.ReviewRequestDate), "reviewRequestDate" },
            { nameof(UpdateRetargetingList.CampaignId), "" },
            { nameof(UpdateRetargetingList.AdGroupId), "" },
            { nameof(UpdateRetargetingList.TargetListId), "targetListId" },
            { nameof(UpdateRetargetingList.TargetListType), "targetListType" },
            { nameof(UpdateRetargetingList.TargetListName), "targetListName" },
            { nameof(UpdateRetargetingList.TargetListDescription), "targetListDescription" },
            { nameof(UpdateRetargetingList.ReachStorageStatus), "reachStorageStatus" },
            { nameof(UpdateRetargetingList.ReachStorageSpan), "reachStorageSpan" },
            { nameof(UpdateRetargetingList.Reach), "reach" },
            { nameof(UpdateRetargetingList.RulesCombinations), "" },
            { nameof(UpdateRetargetingList.Snippet), "snippet" },
            { nameof(UpdateRetargetingList.IsAllVisitor), "" },
            { nameof(UpdateRetargetingList.IsDateSpecific), "isDateSpecific" },
            { nameof(UpdateRetargetingList.StartDate), "startDate" },
            { nameof(UpdateRetargetingList.EndDate), "endDate" },
            { nameof(UpdateRetargetingList.DlStartDate), "" },
            { nameof(UpdateRetargetingList.DlEndDate), "" },
            { nameof(UpdateRetargetingList.Shape), "shape" },
            { nameof(UpdateRetargetingList.Status), "status" },
            { nameof(UpdateRetargetingList.ErrorBit), "" },
            { nameof(UpdateRetargetingList.DlDate), "dlDate" },
            { nameof(UpdateRetargetingList.ReflectedDate), "reflectedDate" },
            { nameof(UpdateRetargetingList.CampaignTrackId), "" },
            { nameof(UpdateRetargetingList.AdGroupTrackId), "" },
            { nameof(UpdateRetargetingList.TargetListTrackId), "targetListTrackId" },
            { nameof(UpdateRetargetingList.Owner), "targetListTypeDisp" },
            { nameof(UpdateRetargetingList.ClosingReason), "closingReason" },
        };
        /// <summary>
        /// Returns either the display text for the parsed enum member or the untouched input, so
        /// callers receive an object whose type depends on whether parsing succeeded.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            // The match on propertyName is exact and case-sensitive; "status" in lower case falls
            // through to default and is not converted.
            switch (propertyName)
            {
                case nameof(UpdateRetargetingList.ReviewStatus):
                    // A null value, or one whose ToString returns null, fails the type pattern and
                    // is returned as null. TryParse accepts a member name or a numeric string; "3"
                    // yields the ReviewStatus value 3 even when no member has it, and that value
                    // is still handed to GetDisplayText.
                    return value?.ToString() is string stringValueReviewStatus && Enum.TryParse(stringValueReviewStatus, out ReviewStatus resultReviewStatus) ? CodeMaster.GetDisplayText(resultReviewStatus) : value;
                case nameof(UpdateRetargetingList.TargetListType):
                    return value?.ToString() is string stringValueTargetListType && Enum.TryParse(stringValueTargetListType, out TargetListType resultTargetListType) ? CodeMaster.GetDisplayText(resultTargetListType) : value;
                case nameof(UpdateRetargetingList.ReachStorageStatus):
                    return value?.ToString() is string stringValueReachStorageStatus && Enum.TryParse(stringValueReachStorageStatus, out ReachStorageStatus resultReachStorageStatus) ? CodeMaster.GetDisplayText(resultReachStorageStatus) : value;
                case nameof(UpdateRetargetingList.IsDateSpecific):
                    // IsDateSpecific is parsed as IsDateSpecificRule, so bool text converts only
                    // if it happens to spell a member name exactly.
                    return value?.ToString() is string stringValueIsDateSpecific && Enum.TryParse(stringValueIsDateSpecific, out IsDateSpecificRule resultIsDateSpecific) ? CodeMaster.GetDisplayText(resultIsDateSpecific) : value;
                case nameof(UpdateRetargetingList.Shape):
                    return value?.ToString() is string stringValueShape && Enum.TryParse(stringValueShape, out EntityShape resultShape) ? CodeMaster.GetDisplayText(resultShape) : value;
                case nameof(UpdateRetargetingList.Status):
                    return value?.ToString() is string stringValueStatus && Enum.TryParse(stringValueStatus, out EntityStatus resultStatus) ? CodeMaster.GetDisplayText(resultStatus) : value;
                case nameof(UpdateRetargetingList.ErrorBit):
                    return value?.ToString() is string stringValueErrorBit && Enum.TryParse(stringValueErrorBit, out ErrorBit resultErrorBit) ? CodeMaster.GetDisplayText(resultErrorBit) : value;
                // Owner is converted through TargetListOwner regardless of the string key it is
                // paired with in ColumnsMapping, since this method does not consult the mapping.
                case nameof(UpdateRetargetingList.Owner):
                    return value?.ToString() is string stringValueOwner && Enum.TryParse(stringValueOwner, out TargetListOwner resultOwner) ? CodeMaster.GetDisplayText(resultOwner) : value;
                case nameof(UpdateRetargetingList.ClosingReason):
                    return value?.ToString() is string stringValueClosingReason && Enum.TryParse(stringValueClosingReason, out ClosingReason resultClosingReason) ? CodeMaster.GetDisplayText(resultClosingReason) : value;
                // Dates, IDs, names, Reach, ReachStorageSpan and Snippet are returned as given.
                default:
                    return value;
            }
        }
    }
}
