/*
 * Base for services that paste a value into the editor grid for chosen rows, translating a
 * property name into a grid column through ColumnsMapping. Subclasses adjust values by overriding
 * ConvertValueSelf or ConvertValue.
 */
using System;
using System.Collections.Generic;

namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// 列のマップに従って値をグリッドへ貼り付けるサービスの基底クラス
    /// </summary>
    public abstract class LegacyEditSetServiceBase
    {
        /// <summary>
        /// The base mapping starts empty, and only property names present as keys are pasted.
        /// </summary>
        public virtual Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>();

        internal void PasteGrid(EntityType entityType, IEnumerable<long> rowIds, string propertyName, object value)
        {
            // A null mapping or an unmapped property name makes the paste do nothing.
            if (ColumnsMapping?.ContainsKey(propertyName) != true) return;
            var val = ConvertValueSelf(propertyName, value);
            // ConvertValueSelf is asked first; when its flag is true its value is used, otherwise
            // ConvertValue runs. The base ConvertValueSelf returns false, so ConvertValue decides
            // by default.
            ApplicationService.Editor.PasteGrid(entityType, rowIds, ColumnsMapping[propertyName], val.Item1 ? val.Item2 : ConvertValue(propertyName, value));
        }
        protected virtual Tuple<bool, object> ConvertValueSelf(string propertyName, object value) => Tuple.Create(false, value);

        protected virtual object ConvertValue(string propertyName, object value)
        {
            return value;
        }
    }
}
