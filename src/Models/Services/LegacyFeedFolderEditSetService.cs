/*
 * Gives the legacy edit-set base class the column table and value conversion for feed folder rows.
 * ColumnsMapping is a fixed per-instance table. ConvertValue rewrites only Shape, Status and
 * ErrorBit into CodeMaster display text and returns every other value as it arrived.
 */
using System;
using System.Collections.Generic;
using CampaignEditor.Code;
using CampaignEditor.Code.SponsoredSearch;
using CampaignEditor.Code.SponsoredSearch.Common;


namespace CampaignEditor.Models.Services
{
    public class LegacyFeedFolderEditSetService : LegacyEditSetServiceBase
    {
        #region IEditSetService コアロジック部分

        /// <summary>
        /// FeedAttributeId, FeedAttributeName, PlaceholderField, ColumnNo and ErrorBit map to an
        /// empty string. A duplicate key would throw ArgumentException when an instance is
        /// constructed.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            {"Id", "id"},
            {"AccountId", "accountId"},
            {"FeedFolderId", "feedFolderId"},
            {"FeedFolderName", "feedFolderName"},
            {"FeedAttributeId", ""},
            {"FeedAttributeName", ""},
            {"PlaceholderField", ""},
            {"ColumnNo", ""},
            {"Shape", "shape"},
            {"Status", "status"},
            {"DlDate", "dlDate"},
            {"ReflectedDate", "reflectedDate"},
            {"ErrorBit", ""},
        };

        /// <summary>
        /// A null value, an unlisted property such as ColumnNo, or text that Enum.TryParse rejects
        /// is returned as the same object. A numeric string such as "2" still parses, even without
        /// a declared member of that value.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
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
            return value;
        }
        #endregion
    }
}
