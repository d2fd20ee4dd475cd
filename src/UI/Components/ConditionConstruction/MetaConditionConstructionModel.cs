/*
 * Builds the search box's node tree once per instance and parses condition text against it. The
 * constructor makes one entity node per condition master, with one child per field, plus a group
 * of preset nodes. It indexes every field and preset by unique name in _nodes. ParseConditionQuery
 * then splits text into lines, each line into OR parts, and each part into name, comparison and
 * values, looking the name up in that index. Lines with any unreadable part are dropped silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CampaignEditor.SponsoredSearch;
using CampaignEditor.UI.Components.ConditionConstruction.Types;
using CampaignEditor.UI.Components.ConditionConstruction.ViewModels;

namespace CampaignEditor.UI.Components.ConditionConstruction
{
    /// <summary>
    /// 検索窓のモデル（条件ノードの木と条件式の解析）
    /// </summary>
    /// <remarks>
    /// 条件式は1行に1条件：「一意な名前 比較方法 値|値...」。全フィールド検索は名前を AllField とし、
    /// 「 OR 」で結んだ条件は1つの条件（OrConditions）にまとめる。
    /// </remarks>
    public class MetaConditionConstructionModel
    {
        /// <summary>条件式で全フィールド検索を表す名前</summary>
        public const string AllFieldName = "AllField";

        /// <summary>プリセットの一意な名前</summary>
        private static readonly string[] PresetNames =
        {
            "PresetNode_PreUpload", "PresetNode_DuplicationKeyword", "PresetNode_ErrorStatus", "PresetNode_Disapproved", "PresetNode_Restricted",
        };

        /// <summary>一意な名前をキーとした検索対象ノード</summary>
        private readonly Dictionary<string, IConditionNode> _nodes;

        public MetaConditionConstructionModel()
        {
            var entityGroupNode = new GroupNode("EntityNodeGroup", NodeType.EntityNodeGroup);
            foreach (var master in ConditionEntityTypeCollection.Instance.Collection)
            {
                var entityNode = new EntityNode(master.LogicalName, entityGroupNode);
                entityNode.Children.AddRange(master.GetFields().Select(field => field.Value.EnumType != null
                    ? new EnumFieldNode(field.Key, entityNode, field.Value.EnumType)
                    : new ConditionNode(field.Key, NodeType.Field, field.Value.Kind, entityNode)));
                entityGroupNode.Children.Add(entityNode);
                EntityNodeDic[master.LogicalName] = entityNode;
                foreach (var entityName in master.SearchEntityGroup)
                {
                    // Each name in the master's SearchEntityGroup maps to this same Children list,
                    // not a copy; if two masters list one name, the later master wins.
                    AllFieldSearchTargetNodeDic[entityName] = entityNode.Children;
                }
            }

            PresetGroupNode = new GroupNode("PresetGroup", NodeType.PresetGroup);
            PresetGroupNode.Children.AddRange(PresetNames.Select(x => new ConditionNode(x, NodeType.Preset, SearchConditionGroupType.None, PresetGroupNode)));
            ConditionsEntities = new List<IConditionNode> { entityGroupNode, PresetGroupNode };
            // Only fields and presets are indexed, not entity or group nodes; ToDictionary throws
            // if two of them share a UniqueName.
            _nodes = entityGroupNode.Children.SelectMany(x => x.Children).Concat(PresetGroupNode.Children).ToDictionary(x => x.UniqueName);
        }

        /// <summary>条件ノードの木（エンティティのグループとプリセットのグループ）</summary>
        public List<IConditionNode> ConditionsEntities { get; }

        /// <summary>プリセットのグループ</summary>
        public GroupNode PresetGroupNode { get; }

        /// <summary>エンティティの表示名をキーとした全フィールド検索の対象ノード</summary>
        public Dictionary<string, List<IConditionNode>> AllFieldSearchTargetNodeDic { get; } = new Dictionary<string, List<IConditionNode>>();

        /// <summary>検索条件マスタの論理名をキーとしたエンティティノード</summary>
        public Dictionary<string, EntityNode> EntityNodeDic { get; } = new Dictionary<string, EntityNode>();

        /// <summary>
        /// 条件式を解析する（解析できない行は除く）
        /// </summary>
        /// <param name="query">条件式</param>
        /// <returns>検索条件</returns>
        public List<ConstructedCondition> ParseConditionQuery(string query)
        {
            // A null query yields an empty list; CR, LF and CRLF all end lines, and blank lines
            // are skipped.
            return (query ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(ParseLine).Where(x => x != null).ToList();
        }

        private ConstructedCondition ParseLine(string line)
        {
            // The separator is the exact text " OR " with one space on each side, so a lowercase
            // or is not a separator.
            var conditions = line.Split(new[] { " OR " }, StringSplitOptions.None).Select(ParseCondition).ToList();
            if (conditions.Any(x => x == null))
            {
                return null;
            }

            var first = conditions[0];
            // With two or more parts, the result copies the first part's node, comparison and
            // values, and OrConditions holds every part including the first. For example,
            // "Campaign.CampaignName Equal a OR Campaign.CampaignId Equal 1|2" yields a
            // CampaignName condition with two OrConditions.
            return conditions.Count == 1
                ? first
                : new ConstructedCondition(first.ConditionNode, first.SearchConditionType, first.SearchValues, first.TargetIsAllField, false)
                {
                    OrConditions = conditions
                };
        }

        private ConstructedCondition ParseCondition(string text)
        {
            // Splitting into at most three pieces lets values contain spaces; a doubled space
            // leaves an empty comparison, which fails to parse.
            var items = text.Trim().Split(new[] { ' ' }, 3);
            SearchConditionType type;
            IConditionNode node = null;
            // Enum.TryParse here is case-sensitive and also accepts numeric text, so
            // "Campaign.CampaignName 0 a" parses as well as the member name does.
            if (items.Length < 2 || !Enum.TryParse(items[1], out type)
                || (items[0] != AllFieldName && !_nodes.TryGetValue(items[0], out node)))
            {
                return null;
            }

            // A missing third piece gives no values, as in "Campaign.CampaignName Empty";
            // otherwise values split on '|', so "abc|def" gives two.
            var values = items.Length > 2 ? items[2].Split('|') : new string[0];
            return node == null
                ? new ConstructedCondition(new AllFieldNode(), type, values, targetIsAllField: true, isInvalid: false)
                : new ConstructedCondition(node, type, values, targetIsAllField: false, isInvalid: false);
        }
    }
}
