/*
 * Holds one condition entered in the search box, or a row of OR-ed conditions, and renders it back
 * as one line of query text.
 */
using System.Collections.Generic;
using System.Linq;
using CampaignEditor.UI.Components.ConditionConstruction.Types;
using CampaignEditor.UI.Components.ConditionConstruction.ViewModels;

namespace CampaignEditor.UI.Components.ConditionConstruction
{
    /// <summary>
    /// 検索窓で組み立てた検索条件
    /// </summary>
    public class ConstructedCondition
    {
        public ConstructedCondition(IConditionNode conditionNode, SearchConditionType? searchConditionType, string[] searchValues,
            bool targetIsAllField, bool isInvalid)
        {
            ConditionNode = conditionNode;
            SearchConditionType = searchConditionType;
            SearchValues = searchValues;
            TargetIsAllField = targetIsAllField;
            IsInvalid = isInvalid;
        }

        /// <summary>対象のノード</summary>
        public IConditionNode ConditionNode { get; }

        /// <summary>比較方法</summary>
        public SearchConditionType? SearchConditionType { get; }

        /// <summary>検索値（入力したまま）</summary>
        public string[] SearchValues { get; }

        /// <summary>全フィールドを対象とするか</summary>
        public bool TargetIsAllField { get; }

        /// <summary>無効な条件か</summary>
        public bool IsInvalid { get; }

        /// <summary>OR で結んだ条件（1行の条件すべて）</summary>
        public IEnumerable<ConstructedCondition> OrConditions { get; set; }

        /// <summary>
        /// 検索値を取得する（コード値の項目は表示名をコード値に変換する）
        /// </summary>
        /// <param name="entityUniqueName">エンティティの一意な名前</param>
        public string[] GetSearchValues(string entityUniqueName)
        {
            var enumFieldNode = ConditionNode as EnumFieldNode;
            // Only enum field nodes turn display names into codes; for any other node the same
            // array is returned, null included.
            return enumFieldNode == null || SearchValues == null ? SearchValues : SearchValues.Select(enumFieldNode.GetEnumCode).ToArray();
        }

        /// <summary>条件式（1行）の形で表す</summary>
        public override string ToString()
        {
            // A non-empty OrConditions list overrides this condition's own fields and joins each
            // member's text with " OR ". Otherwise, node Campaign.Name with comparison X and
            // values a and b gives "Campaign.Name X a|b", and TrimEnd drops the trailing space
            // when there are no values.
            return OrConditions?.Any() == true
                ? string.Join(" OR ", OrConditions)
                : $"{(TargetIsAllField ? MetaConditionConstructionModel.AllFieldName : ConditionNode?.UniqueName)} {SearchConditionType} {string.Join("|", SearchValues ?? new string[0])}".TrimEnd();
        }
    }
}
