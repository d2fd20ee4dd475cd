/*
 * Turns an enum value into display text taken from its Description attribute, and adds an
 * extension-method shortcut for the same lookup.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace CampaignEditor.Code
{
    /// <summary>
    /// コード値の表示名を扱うマスタ
    /// </summary>
    public static class CodeMaster
    {
        /// <summary>
        /// コード値の表示名（Description 属性、無ければメンバー名）を取得する
        /// </summary>
        public static string GetDisplayText(Enum value)
        {
            var name = value.ToString();
            // GetField finds only single named members. A combined value such as ErrorBit.Required
            // | ErrorBit.InvalidValue gives null here, so the result falls back to "Required,
            // InvalidValue".
            var field = value.GetType().GetField(name);
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? name;
        }
    }
}

namespace CampaignEditor.Code.Repository
{
    public static class CodeRepositoryExtension
    {
        /// <summary>コード値の表示名を取得する</summary>
        public static string GetDisplayText(this Enum value) => CodeMaster.GetDisplayText(value);
    }
}
