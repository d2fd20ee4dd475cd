/*
 * Supplies the legacy edit-set base class with the column table and value converter for
 * day-of-week and time-zone targeting rows. ColumnsMapping pairs each property name with a key.
 * ConvertValue replaces the enum-coded properties it knows with text from
 * CodeMaster.GetDisplayText and passes every other value through. Neither member reads the other
 * or any field, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using CampaignEditor.Code;
using CampaignEditor.Code.SponsoredSearch;
using CampaignEditor.Code.SponsoredSearch.Common;

namespace CampaignEditor.Models.Services
{
    public class LegacyDayOfTheWeekTimeZoneEditSetService : LegacyEditSetServiceBase
    {
        #region IEditSetService コアロジック部分

        /// <summary>
        /// Each property is paired with its camel-case name or with an empty string. DayOfWeek and
        /// BidMultiplier are the exceptions, mapping to dayOfTheWeek and bidAdjustment. Nine
        /// entries are empty, including StartHour, EndHour, PlatformName and DeleteFlag. The
        /// initializer runs once per instance, and a repeated key would throw ArgumentException
        /// when the object is built.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            {"Id", "id"},
            {"AccountId", "accountId"},
            {"CampaignId", "campaignId"},
            {"CampaignName", "campaignName"},
            {"TargetType", "targetType"},
            {"TargetId", "targetId"},
            {"DayOfWeek", "dayOfTheWeek"},
            {"StartTime", "startTime"},
            {"StartHour", ""},
            {"StartMinute", ""},
            {"EndTime", "endTime"},
            {"EndHour", ""},
            {"EndMinute", ""},
            {"Excluded", "excluded"},
            {"ProvinceCode", "provinceCode"},
            {"NetworkCoverageType", "networkCoverageType"},
            {"PlatformName", ""},
            {"BidMultiplier", "bidAdjustment"},
            {"DlDate", "dlDate"},
            {"Shape", "shape"},
            {"Status", "status"},
            {"ReflectedDate", "reflectedDate"},
            {"DeleteFlag", ""},
            {"ErrorColumnInfo", ""},
            {"TargetingStatus", "targetingStatus"},
            {"MutateFlg", "mutateFlg"},
            {"ResponseTargetId", ""},
            {"ErrorBit", ""},
            {"CampaignTrackId", "campaignTrackId"},
        };

        /// <summary>
        /// Returns the display text when the property is listed and its value parses as that enum.
        /// Otherwise it returns the same object it was given. Enum.TryParse is case-sensitive and
        /// also accepts numeric strings: an int 3 becomes "3" and parses to the member whose
        /// underlying value is 3, even if no such member is declared.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "TargetType":
                    TargetType targetTypeResult;
                    // The null test must come first; && short-circuits, so value.ToString() is
                    // never called on null.
                    return (value != null && Enum.TryParse(value.ToString(), out targetTypeResult)) ? CodeMaster.GetDisplayText(targetTypeResult) : value;
                case "DayOfWeek":
                    // The name is fully qualified because `using System` also imports
                    // System.DayOfWeek, and the bare name would be ambiguous.
                    CampaignEditor.Code.SponsoredSearch.DayOfWeek dayOfWeekResult;
                    return (value != null && Enum.TryParse(value.ToString(), out dayOfWeekResult)) ? CodeMaster.GetDisplayText(dayOfWeekResult) : value;
                // StartMinute and EndMinute both parse as MinuteOfHour. StartHour and EndHour have
                // no case, so they reach the default branch unchanged.
                case "StartMinute":
                    MinuteOfHour startMinuteResult;
                    return (value != null && Enum.TryParse(value.ToString(), out startMinuteResult)) ? CodeMaster.GetDisplayText(startMinuteResult) : value;
                case "EndMinute":
                    MinuteOfHour endMinuteResult;
                    return (value != null && Enum.TryParse(value.ToString(), out endMinuteResult)) ? CodeMaster.GetDisplayText(endMinuteResult) : value;
                case "Excluded":
                    ExcludedType excludedResult;
                    return (value != null && Enum.TryParse(value.ToString(), out excludedResult)) ? CodeMaster.GetDisplayText(excludedResult) : value;
                case "NetworkCoverageType":
                    NetworkCoverageType networkCoverageTypeResult;
                    return (value != null && Enum.TryParse(value.ToString(), out networkCoverageTypeResult)) ? CodeMaster.GetDisplayText(networkCoverageTypeResult) : value;
                case "Shape":
                    EntityShape shapeResult;
                    return (value != null && Enum.TryParse(value.ToString(), out shapeResult)) ? CodeMaster.GetDisplayText(shapeResult) : value;
                case "Status":
                    EntityStatus statusResult;
                    return (value != null && Enum.TryParse(value.ToString(), out statusResult)) ? CodeMaster.GetDisplayText(statusResult) : value;
                case "TargetingStatus":
                    TargetingStatus targetingStatusResult;
                    return (value != null && Enum.TryParse(value.ToString(), out targetingStatusResult)) ? CodeMaster.GetDisplayText(targetingStatusResult) : value;
                case "ErrorBit":
                    ErrorBit errorBitResult;
                    return (value != null && Enum.TryParse(value.ToString(), out errorBitResult)) ? CodeMaster.GetDisplayText(errorBitResult) : value;
                default:
                    break;
            }
            // Properties such as ProvinceCode, BidMultiplier and the time and date columns end
            // here as the original object.
            return value;
        }
        #endregion
    }
}
