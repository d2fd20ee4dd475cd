/*
 * Defines the tree that search conditions refer to: group nodes at the top, entity nodes beneath
 * them, field nodes for each searchable item, and a fixed all-fields node. Each node has a unique
 * name used in query text and a value kind. Enum nodes also translate between codes and display
 * texts through CodeMaster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CampaignEditor.Code;
using CampaignEditor.UI.Components.ConditionConstruction.Types;

namespace CampaignEditor.UI.Components.ConditionConstruction.ViewModels
{
    /// <summary>
    /// 検索条件のノード
    /// </summary>
    public interface IConditionNode
    {
        /// <summary>一意な名前（条件式で使う名前）</summary>
        string UniqueName { get; }

        /// <summary>ノードの種類</summary>
        NodeType NodeType { get; }

        /// <summary>値の種類</summary>
        SearchConditionGroupType SearchConditionGroupType { get; }

        /// <summary>親ノード</summary>
        IConditionNode Parent { get; }

        /// <summary>子ノード</summary>
        IEnumerable<IConditionNode> Children { get; }
    }

    /// <summary>
    /// 検索条件のノード（共通）
    /// </summary>
    public class ConditionNode : IConditionNode
    {
        public ConditionNode(string uniqueName, NodeType nodeType, SearchConditionGroupType groupType, IConditionNode parent)
        {
            UniqueName = uniqueName;
            NodeType = nodeType;
            SearchConditionGroupType = groupType;
            Parent = parent;
        }

        public string UniqueName { get; }

        public NodeType NodeType { get; }

        public SearchConditionGroupType SearchConditionGroupType { get; }

        /// <summary>
        /// Set only at construction; adding a node to a Children list does not set its Parent, so
        /// callers must keep both sides consistent.
        /// </summary>
        public IConditionNode Parent { get; }

        /// <summary>
        /// Starts empty and is filled by whoever builds the tree.
        /// </summary>
        public List<IConditionNode> Children { get; } = new List<IConditionNode>();

        /// <summary>
        /// The interface exposes the same list as IEnumerable, but code holding the concrete type
        /// can still add nodes.
        /// </summary>
        IEnumerable<IConditionNode> IConditionNode.Children => Children;
    }

    /// <summary>グループノード</summary>
    public class GroupNode : ConditionNode
    {
        public GroupNode(string uniqueName, NodeType nodeType) : base(uniqueName, nodeType, SearchConditionGroupType.None, null)
        {
        }

        /// <summary>エンティティノードを持つか</summary>
        public bool HasEntityNode => Children.OfType<EntityNode>().Any();
    }

    /// <summary>エンティティノード（UniqueName は検索条件マスタの論理名）</summary>
    public class EntityNode : ConditionNode
    {
        public EntityNode(string logicalName, IConditionNode parent) : base(logicalName, NodeType.Entity, SearchConditionGroupType.None, parent)
        {
        }
    }

    /// <summary>コード値の項目のノード</summary>
    public class EnumFieldNode : ConditionNode
    {
        public EnumFieldNode(string uniqueName, IConditionNode parent, Type enumType)
            : base(uniqueName, NodeType.EnumField, SearchConditionGroupType.Enum, parent)
        {
            EnumType = enumType;
        }

        /// <summary>項目のコード値の型</summary>
        public Type EnumType { get; }

        /// <summary>
        /// コード値の表示名を取得する
        /// </summary>
        /// <param name="entityUniqueName">エンティティの一意な名前</param>
        /// <param name="code">コード値</param>
        /// <returns>表示名（未定義のコードはそのまま）</returns>
        public string GetEnumText(string entityUniqueName, int code)
        {
            // Enum.IsDefined needs a value of the enum's underlying type, so EnumType must be
            // int-based or this throws; an undefined code, e.g. 99, returns "99".
            return Enum.IsDefined(EnumType, code) ? CodeMaster.GetDisplayText((Enum)Enum.ToObject(EnumType, code)) : code.ToString();
        }

        /// <summary>
        /// 表示名からコード値を取得する
        /// </summary>
        /// <param name="text">表示名</param>
        /// <returns>コード値（該当がなければ表示名のまま）</returns>
        public string GetEnumCode(string text)
        {
            // Display texts are compared exactly, and the first match in Enum.GetValues order
            // wins, so duplicated texts map to the earliest value.
            var value = Enum.GetValues(EnumType).Cast<Enum>().FirstOrDefault(x => CodeMaster.GetDisplayText(x) == text);
            // Example: a value 2 whose display text matches returns "2"; unknown text comes back
            // unchanged, so the query keeps what was typed.
            return value == null ? text : Convert.ToInt32(value).ToString();
        }
    }

    /// <summary>フラグの項目のノード</summary>
    public class FlagFieldNode : ConditionNode
    {
        public FlagFieldNode(string uniqueName, IConditionNode parent, string trueText, int trueValue, string falseText, int falseValue)
            : base(uniqueName, NodeType.FlagField, SearchConditionGroupType.None, parent)
        {
            TrueText = trueText;
            TrueValue = trueValue;
            FalseText = falseText;
            FalseValue = falseValue;
        }

        public string TrueText { get; }

        public int TrueValue { get; }

        public string FalseText { get; }

        public int FalseValue { get; }
    }

    /// <summary>全フィールドのノード</summary>
    public class AllFieldNode : ConditionNode
    {
        /// <summary>
        /// Fixed name and string value kind, with no parent.
        /// </summary>
        public AllFieldNode() : base("AllFieldNodeUniqueName", NodeType.AllField, SearchConditionGroupType.String, null)
        {
        }
    }
}
