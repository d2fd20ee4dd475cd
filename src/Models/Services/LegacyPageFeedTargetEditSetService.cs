/*
 * Adapts the legacy edit-set base class to page-feed targeting criteria. Each criterion holds up
 * to three operand and argument pairs plus MaxCpc. ColumnsMapping links the properties to
 * camel-case keys. ConvertValue turns ComponentType, Excluded, UserStatus, Shape, Status, ErrorBit
 * and the three operands into CodeMaster display text. Arguments and every other value are
 * returned as received.
 */
using System;
using System.Collections.Generic;
using CampaignEditor.Code;
using CampaignEditor.Code.SponsoredSearch;
using CampaignEditor.Code.SponsoredSearch.Common;


namespace CampaignEditor.Models.Services
{
    public class LegacyPageFeedTargetEditSetService : LegacyEditSetServiceBase
    {
        #region IEditSetService コアロジック部分

        /// <summary>
        /// Only ErrorBit and ErrorColumnInfo map to an empty string. Every other key is the
        /// property name in camel case. A duplicate key would throw ArgumentException when an
        /// instance is constructed.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            {"Id", "id"},
            {"AccountId", "accountId"},
            {"CampaignId", "campaignId"},
            {"CampaignName", "campaignName"},
            {"AdGroupId", "adGroupId"},
            {"AdGroupName", "adGroupName"},
            {"CriterionId", "criterionId"},
            {"ComponentType", "componentType"},
            {"Excluded", "excluded"},
            {"UserStatus", "userStatus"},
            {"MaxCpc", "maxCpc"},
            {"Operand1", "operand1"},
            {"Argument1", "argument1"},
            {"Operand2", "operand2"},
            {"Argument2", "argument2"},
            {"Operand3", "operand3"},
            {"Argument3", "argument3"},
            {"CriterionTrackId", "criterionTrackId"},
            {"Shape", "shape"},
            {"Status", "status"},
            {"ErrorBit", ""},
            {"DlDate", "dlDate"},
            {"ReflectedDate", "reflectedDate"},
            {"ErrorColumnInfo", ""},
        };

        /// <summary>
        /// Converts a value only when its property has a case and its ToString form parses,
        /// case-sensitively, as that enum. Otherwise the same object comes back. For example, an
        /// int 2 on Operand1 becomes "2" and parses as WebpageConditionType even if no member has
        /// value 2. Null skips the parse entirely.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "ComponentType":
                    ComponentType componentTypeResult;
                    return (value != null && Enum.TryParse(value.ToString(), out componentTypeResult)) ? CodeMaster.GetDisplayText(componentTypeResult) : value;
                case "Excluded":
                    ExcludedType excludedResult;
                    return (value != null && Enum.TryParse(value.ToString(), out excludedResult)) ? CodeMaster.GetDisplayText(excludedResult) : value;
                case "UserStatus":
                    UserStatus userStatusResult;
                    return (value != null && Enum.TryParse(value.ToString(), out userStatusResult)) ? CodeMaster.GetDisplayText(userStatusResult) : value;
                case "Operand1":
                    // Operand1 to Operand3 all parse as WebpageConditionType. Each needs its own
                    // variable name because every switch section shares one scope.
                    WebpageConditionType operand1Result;
                    return (value != null && Enum.TryParse(value.ToString(), out operand1Result)) ? CodeMaster.GetDisplayText(operand1Result) : value;
                case "Operand2":
                    WebpageConditionType operand2Result;
                    return (value != null && Enum.TryParse(value.ToString(), out operand2Result)) ? CodeMaster.GetDisplayText(operand2Result) : value;
                case "Operand3":
                    WebpageConditionType operand3Result;
                    return (value != null && Enum.TryParse(value.ToString(), out operand3Result)) ? CodeMaster.GetDisplayText(operand3Result) : value;
                case "Shape":
                    EntityShape shapeResult;
                    return (value != null && Enum.TryParse(value.ToString(), out shapeResult)) ? CodeMaster.GetDisplayText(shapeResult) : value;
                case "Status":
                    EntityStatus statusResult;
                    return (value != null && Enum.TryParse(value.ToString(), out statusResult)) ? CodeMaster.GetDisplayText(statusResult) : value;
                case "ErrorBit":
                    ErrorBit errorBitResult;
                    return (value != null && Enum.TryParse(value.ToString(), out errorBitResult)) ? CodeMaster.GetDisplayText(errorBitResult) : value;
                default:
                    break;
            }
            // Argument1 to Argument3, MaxCpc, CriterionId and the dates have no case and are
            // returned unchanged.
            return value;
        }
        #endregion
    }
}
