/*
 * Describes retargeting list associations to the shared base class through two overrides. One is a
 * table that pairs each UpdateRetargetingListAssociation property name with a string key. The
 * other turns a raw value into display text for properties backed by a code enum. Only the eleven
 * properties named in the switch are converted; any other property, and any value that does not
 * parse as the matching enum, passes through unchanged. Both members use nameof for their property
 * names, so renaming a model property keeps them in step.
 */
namespace CampaignEditor.Models.Services
{
    using CampaignEditor.Code;
    using CampaignEditor.Code.SponsoredSearch;
    using CampaignEditor.Code.SponsoredSearch.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// リスト（RLAssociations）へ一括編集をする時のサービス
    /// </summary>
    public class LegacyRetargetingListAssociationsEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// The property initializer builds this once for each service instance. The collection
        /// initializer calls Add, so listing one property name twice throws ArgumentException when
        /// the service is constructed. Keys compare case-sensitively with the default string
        /// comparer. Several properties, such as ErrorBit and the date-range fields, are paired
        /// with an empty string rather than left out.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { nameof(UpdateRetargetingListAssociation.Id), "id" },
            { nameof(UpdateRetargetingListAssociation.AccountId), "accountId" },
            { nameof(UpdateRetargetingListAssociation.CampaignId), "campaignId" },
            { nameof(UpdateRetargetingListAssociation.CampaignName), "campaignName" },
            { nameof(UpdateRetargetingListAssociation.AdGroupId), "adGroupId" },
            { nameof(UpdateRetargetingListAssociation.AdGroupName), "adGroupName" },
            { nameof(UpdateRetargetingListAssociation.TargetListId), "targetListId" },
            { nameof(UpdateRetargetingListAssociation.TargetListName), "targetListName" },
            { nameof(UpdateRetargetingListAssociation.ComponentType), "componentType" },
            { nameof(UpdateRetargetingListAssociation.Excluded), "excluded" },
            { nameof(UpdateRetargetingListAssociation.BidMultiplier), "bidMultiplier" },
            { nameof(UpdateRetargetingListAssociation.TargetAll), "targetAll" },
            { nameof(UpdateRetargetingListAssociation.Shape), "shape" },
            { nameof(UpdateRetargetingListAssociation.Status), "status" },
            { nameof(UpdateRetargetingListAssociation.ErrorBit), "" },
            { nameof(UpdateRetargetingListAssociation.DlDate), "dlDate" },
            { nameof(UpdateRetargetingListAssociation.ReflectedDate), "reflectedDate" },
            { nameof(UpdateRetargetingListAssociation.Owner), "owner" },
            { nameof(UpdateRetargetingListAssociation.RetargetingTrackId), "retargetingTrackId" },
            { nameof(UpdateRetargetingListAssociation.ClosingReason), "" },
            { nameof(UpdateRetargetingListAssociation.ReachStorageStatus), "" },
            { nameof(UpdateRetargetingListAssociation.ReachStorageSpan), "" },
            { nameof(UpdateRetargetingListAssociation.RulesCombinations), "" },
            { nameof(UpdateRetargetingListAssociation.Reach), "" },
            { nameof(UpdateRetargetingListAssociation.TargetListType), "" },
            { nameof(UpdateRetargetingListAssociation.TargetListDescription), "" },
            { nameof(UpdateRetargetingListAssociation.IsDateSpecific), "" },
            { nameof(UpdateRetargetingListAssociation.StartDate), "" },
            { nameof(UpdateRetargetingListAssociation.EndDate), "" },
        };
        /// <summary>
        /// Returns the display text of the parsed enum member when value's string form parses as
        /// the enum tied to propertyName, and otherwise returns value itself. The result can
        /// therefore be converted text, the original object, or null.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            // propertyName is compared case-sensitively against the nameof constants; a null or
            // unknown name reaches default instead of throwing.
            switch (propertyName)
            {
                case nameof(UpdateRetargetingListAssociation.ComponentType):
                    // The pattern fails when value is null or its ToString gives null, so null
                    // comes back as null. Enum.TryParse here is case-sensitive and also accepts
                    // numeric text: "1" parses to the value 1 whether or not a member defines it,
                    // and that result still goes to GetDisplayText. A boxed ComponentType also
                    // round-trips, because its ToString yields the member name that TryParse reads
                    // back.
                    return value?.ToString() is string stringValue && Enum.TryParse(stringValue, out ComponentType result) ? CodeMaster.GetDisplayText(result) : value;
                case nameof(UpdateRetargetingListAssociation.Excluded):
                    // Text that names no ExcludedType member, for example "abc", makes TryParse
                    // return false, and the original "abc" is returned untouched.
                    return value?.ToString() is string stringValueExcluded && Enum.TryParse(stringValueExcluded, out ExcludedType resultExcluded) ? CodeMaster.GetDisplayText(resultExcluded) : value;
                case nameof(UpdateRetargetingListAssociation.TargetAll):
                    return value?.ToString() is string stringValueTargetAll && Enum.TryParse(stringValueTargetAll, out TargetAll resultTargetAll) ? CodeMaster.GetDisplayText(resultTargetAll) : value;
                case nameof(UpdateRetargetingListAssociation.Shape):
                    return value?.ToString() is string stringValueShape && Enum.TryParse(stringValueShape, out EntityShape resultShape) ? CodeMaster.GetDisplayText(resultShape) : value;
                case nameof(UpdateRetargetingListAssociation.Status):
                    return value?.ToString() is string stringValueStatus && Enum.TryParse(stringValueStatus, out EntityStatus resultStatus) ? CodeMaster.GetDisplayText(resultStatus) : value;
                case nameof(UpdateRetargetingListAssociation.ErrorBit):
                    // ConvertValue never reads ColumnsMapping, so ErrorBit is converted here even
                    // though its mapping entry is an empty string.
                    return value?.ToString() is string stringValueErrorBit && Enum.TryParse(stringValueErrorBit, out ErrorBit resultErrorBit) ? CodeMaster.GetDisplayText(resultErrorBit) : value;
                case nameof(UpdateRetargetingListAssociation.Owner):
                    return value?.ToString() is string stringValueOwner && Enum.TryParse(stringValueOwner, out TargetListOwner resultOwner) ? CodeMaster.GetDisplayText(resultOwner) : value;
                case nameof(UpdateRetargetingListAssociation.ClosingReason):
                    return value?.ToString() is string stringValueClosingReason && Enum.TryParse(stringValueClosingReason, out ClosingReason resultClosingReason) ? CodeMaster.GetDisplayText(resultClosingReason) : value;
                case nameof(UpdateRetargetingListAssociation.ReachStorageStatus):
                    return value?.ToString() is string stringValueReachStorageStatus && Enum.TryParse(stringValueReachStorageStatus, out ReachStorageStatus resultReachStorageStatus) ? CodeMaster.GetDisplayText(resultReachStorageStatus) : value;
                case nameof(UpdateRetargetingListAssociation.TargetListType):
                    return value?.ToString() is string stringValueTargetListType && Enum.TryParse(stringValueTargetListType, out TargetListType resultTargetListType) ? CodeMaster.GetDisplayText(resultTargetListType) : value;
                case nameof(UpdateRetargetingListAssociation.IsDateSpecific):
                    // The text must be an IsDateSpecificRule member name or a number, because this
                    // parses as that enum and not as a bool.
                    return value?.ToString() is string stringValueIsDateSpecific && Enum.TryParse(stringValueIsDateSpecific, out IsDateSpecificRule resultIsDateSpecific) ? CodeMaster.GetDisplayText(resultIsDateSpecific) : value;
                // Properties without a code enum, such as IDs, names, BidMultiplier and dates,
                // come back as given, whatever their runtime type.
                default:
                    return value;
            }
        }
    }
}
