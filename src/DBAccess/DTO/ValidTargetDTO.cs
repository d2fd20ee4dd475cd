/*
 * Carries one check target: the component type picks the database table, the row supplies its key
 * values, and the check that reads the target writes the result into ErrorBit.
 */
using System.Data;
using CampaignEditor.Code.SponsoredSearch.Common;

namespace CampaignEditor.DBAccess.DTO
{
    /// <summary>
    /// チェックの対象（グリッドの行のキー）とその結果
    /// </summary>
    public class ValidTargetDTO
    {
        /// <summary>対象の編集の種類</summary>
        public enum EditType
        {
            /// <summary>更新</summary>
            Updated,
        }

        /// <summary>
        /// Private, so instances are made only through Make.
        /// </summary>
        private ValidTargetDTO(ComponentType componentType, DataRow row, EditType editType)
        {
            ComponentType = componentType;
            Row = row;
            Edit = editType;
        }

        public ComponentType ComponentType { get; }

        /// <summary>対象のキー列を持つ行</summary>
        public DataRow Row { get; }

        public EditType Edit { get; }

        /// <summary>チェックで見つかった誤り</summary>
        public ErrorBit ErrorBit { get; set; }

        /// <summary>
        /// Forwards to the private constructor; ErrorBit starts at its default value.
        /// </summary>
        public static ValidTargetDTO Make(ComponentType componentType, DataRow row, EditType editType) => new ValidTargetDTO(componentType, row, editType);
    }
}
