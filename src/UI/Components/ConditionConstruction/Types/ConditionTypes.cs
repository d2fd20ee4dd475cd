/*
 * Enumerations used by the search box: node kinds for the condition tree, the value kind of a
 * field, and the comparisons. Condition text is parsed by matching SearchConditionType member
 * names, so renaming a member changes which query text is accepted.
 */
namespace CampaignEditor.UI.Components.ConditionConstruction.Types
{
    /// <summary>条件ノードの種類</summary>
    public enum NodeType
    {
        /// <summary>エンティティノードのグループ</summary>
        EntityNodeGroup,

        /// <summary>プリセットのグループ</summary>
        PresetGroup,

        /// <summary>エンティティ</summary>
        Entity,

        /// <summary>項目（数値・文字列・日付）</summary>
        Field,

        /// <summary>コード値の項目</summary>
        EnumField,

        /// <summary>フラグの項目</summary>
        FlagField,

        /// <summary>全フィールド</summary>
        AllField,

        /// <summary>プリセット</summary>
        Preset,
    }

    /// <summary>検索条件の値の種類</summary>
    public enum SearchConditionGroupType
    {
        /// <summary>
        /// Given to preset nodes, which carry no value kind.
        /// </summary>
        None,
        Number,
        /// <summary>
        /// The AllField tests count a node's String fields to predict how many items a whole-field
        /// search expands into.
        /// </summary>
        String,
        DateTime,
        Enum,
    }

    /// <summary>検索条件（比較方法）</summary>
    public enum SearchConditionType
    {
        /// <summary>等しい</summary>
        Equal,

        /// <summary>等しくない</summary>
        NotEqual,

        /// <summary>含む</summary>
        BeingIncluded,

        /// <summary>含まない</summary>
        NotInclude,

        /// <summary>以上</summary>
        WhenGreaterThanOrEqualTo,

        /// <summary>以下</summary>
        WhenLessThanOrEqualTo,

        /// <summary>範囲</summary>
        Between,

        /// <summary>から始まる</summary>
        StartsWith,

        /// <summary>で終わる</summary>
        EndsWith,

        /// <summary>空ではない</summary>
        NotEmpty,

        /// <summary>空</summary>
        Empty,
    }
}
