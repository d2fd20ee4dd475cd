/*
 * Base for per-entity search masters. A subclass declares string properties named LogicalNameXxx,
 * and GetFields reads them by reflection, pairing each value with the kind from its
 * ConditionFieldAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using CampaignEditor.UI.Components.ConditionConstruction.Types;

namespace CampaignEditor.UI.Controls.ConditionConstruction.Common
{
    /// <summary>
    /// 検索条件のマスタ（エンティティごと）。LogicalNameXxx プロパティが項目ノードの一意な名前（論理名.Xxx）を返す
    /// </summary>
    public abstract class ConditionConstructionMaster
    {
        /// <summary>
        /// Field strips this prefix from the calling property's name; in LogicalNameStatus, with
        /// LogicalName "Campaign", it gives "Campaign.Status", while names shorter than the prefix
        /// make Substring throw.
        /// </summary>
        private const string Prefix = "LogicalName";

        protected ConditionConstructionMaster(string logicalName, params EntityType[] entityTypes)
        {
            LogicalName = logicalName;
            SearchEntityGroup = entityTypes.Select(x => x.DisplayText).ToList();
        }

        /// <summary>論理名</summary>
        public string LogicalName { get; }

        /// <summary>このマスタで検索するエンティティの表示名</summary>
        public IReadOnlyList<string> SearchEntityGroup { get; }

        /// <summary>
        /// 項目の一意な名前と種類を取得する
        /// </summary>
        public IEnumerable<KeyValuePair<string, ConditionFieldAttribute>> GetFields()
        {
            // Only properties declared on the concrete type count, which leaves out the base
            // LogicalName property and anything from intermediate classes; .NET does not guarantee
            // the order of GetProperties, and a property without the attribute is a string field.
            return GetType().GetProperties().Where(x => x.DeclaringType == GetType() && x.Name.StartsWith(Prefix))
                .Select(x => new KeyValuePair<string, ConditionFieldAttribute>((string)x.GetValue(this),
                    x.GetCustomAttribute<ConditionFieldAttribute>() ?? new ConditionFieldAttribute(SearchConditionGroupType.String)));
        }

        /// <summary>項目の一意な名前（論理名.項目名）</summary>
        protected string Field([CallerMemberName] string propertyName = null) => LogicalName + "." + propertyName.Substring(Prefix.Length);
    }

    /// <summary>
    /// 検索条件の項目の種類（属性のない項目は文字列）
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ConditionFieldAttribute : Attribute
    {
        public ConditionFieldAttribute(SearchConditionGroupType kind)
        {
            Kind = kind;
        }

        /// <summary>コード値の項目</summary>
        /// <param name="enumType">コード値の型</param>
        public ConditionFieldAttribute(Type enumType) : this(SearchConditionGroupType.Enum)
        {
            // Kind is Enum here; the other constructor leaves EnumType null.
            EnumType = enumType;
        }

        /// <summary>値の種類</summary>
        public SearchConditionGroupType Kind { get; }

        /// <summary>コード値の型</summary>
        public Type EnumType { get; }
    }
}
