/*
 * Defines the shared keyword-list criterion entity for the base edit-set service. ColumnsMapping
 * pairs twelve UpdateSharedCriterion property names with string keys. ConvertValue maps Matchtype,
 * Shape, Status and ErrorBit values to CodeMaster display text when they parse as their enums, and
 * returns any other value as it came in.
 */
namespace CampaignEditor.Models.Services
{
    using CampaignEditor.Code;
    using CampaignEditor.Code.SponsoredSearch;
    using CampaignEditor.Code.SponsoredSearch.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// キーワードリスト > キーワード（Criterion）v2へ一括編集をする時のサービス
    /// </summary>
    public class LegacySharedCriterionEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// The property name Matchtype is paired with "matchType", which differs in letter case, so
        /// key lookups must use the property name exactly. A repeated key in this initializer
        /// throws ArgumentException when the service is constructed.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { nameof(UpdateSharedCriterion.Id), "id" },
            { nameof(UpdateSharedCriterion.AccountId), "accountId" },
            { nameof(UpdateSharedCriterion.SharedListId), "sharedListId" },
            { nameof(UpdateSharedCriterion.SharedListName), "sharedListName" },
            { nameof(UpdateSharedCriterion.CriterionId), "criterionId" },
            { nameof(UpdateSharedCriterion.Text), "text" },
            { nameof(UpdateSharedCriterion.Matchtype), "matchType" },
            { nameof(UpdateSharedCriterion.DlDate), "dlDate" },
            { nameof(UpdateSharedCriterion.Shape), "shape" },
            { nameof(UpdateSharedCriterion.Status), "status" },
            { nameof(UpdateSharedCriterion.ReflectedDate), "reflectedDate" },
            { nameof(UpdateSharedCriterion.ErrorBit), "" },
        };
        /// <summary>
        /// The output is either the display text for the parsed member or the input object, null
        /// included.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case nameof(UpdateSharedCriterion.Matchtype):
                    // Matchtype text parses as KeywordMatchType. Numeric text such as "1" also
                    // parses and is converted, even when no member has that value.
                    return value?.ToString() is string stringValueMatchtype && Enum.TryParse(stringValueMatchtype, out KeywordMatchType resultMatchtype) ? CodeMaster.GetDisplayText(resultMatchtype) : value;
                case nameof(UpdateSharedCriterion.Shape):
                    return value?.ToString() is string stringValueShape && Enum.TryParse(stringValueShape, out EntityShape resultShape) ? CodeMaster.GetDisplayText(resultShape) : value;
                case nameof(UpdateSharedCriterion.Status):
                    return value?.ToString() is string stringValueStatus && Enum.TryParse(stringValueStatus, out EntityStatus resultStatus) ? CodeMaster.GetDisplayText(resultStatus) : value;
                case nameof(UpdateSharedCriterion.ErrorBit):
                    return value?.ToString() is string stringValueErrorBit && Enum.TryParse(stringValueErrorBit, out ErrorBit resultErrorBit) ? CodeMaster.GetDisplayText(resultErrorBit) : value;
                // Text, IDs, shared list names and dates keep their original value.
                default:
                    return value;
            }
        }
    }
}
