/*
 * Defines the entity type descriptor, a per-property descriptor, and a static entry point to the
 * sponsored-search entity type collection.
 */
namespace CampaignEditor
{
    /// <summary>
    /// エンティティの種類（グリッドや編集単位の単位）
    /// </summary>
    public sealed class EntityType
    {
        /// <summary>
        /// Equals and GetHashCode are not overridden, so two instances with the same name are
        /// different dictionary keys.
        /// </summary>
        public EntityType(string name, string displayText)
        {
            Name = name;
            DisplayText = displayText;
        }

        /// <summary>エンティティ名（クラス名と同じ）</summary>
        public string Name { get; }

        /// <summary>表示名</summary>
        public string DisplayText { get; }

        /// <summary>
        /// Returning DisplayText makes lists and string concatenation show the display name, while
        /// Editor writes Name to its settings file.
        /// </summary>
        public override string ToString() => DisplayText;
    }

    /// <summary>
    /// エンティティの項目の情報
    /// </summary>
    public class EntityPropertyInfo
    {
        public EntityPropertyInfo(EntityType entityType, string name, string displayName)
        {
            EntityType = entityType;
            Name = name;
            DisplayName = displayName;
        }

        public EntityType EntityType { get; }

        /// <summary>項目名</summary>
        public string Name { get; }

        /// <summary>項目の表示名</summary>
        public string DisplayName { get; }
    }

    /// <summary>
    /// エンティティの種類の入口
    /// </summary>
    public static class EntityInfo
    {
        /// <summary>スポンサードサーチのエンティティ</summary>
        public static SponsoredSearch.EntityTypeCollection SponsoredSearch => CampaignEditor.SponsoredSearch.EntityTypeCollection.Instance;
    }
}
