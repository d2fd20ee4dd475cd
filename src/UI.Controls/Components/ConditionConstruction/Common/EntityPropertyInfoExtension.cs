/*
 * Formats an entity property as its entity type's display text and property display name joined by
 * a dot, e.g. "X" and "Y" give "X.Y".
 */
namespace CampaignEditor.UI.Controls.Components.ConditionConstruction.Common
{
    public static class EntityPropertyInfoExtension
    {
        public static string ToEntityAndFieldName(this CampaignEditor.EntityPropertyInfo info) => $"{info.EntityType.DisplayText}.{info.DisplayName}";
    }
}
