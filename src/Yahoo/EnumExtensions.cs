using System;
using System.Reflection;

namespace Yahoo
{
    /// <summary>
    /// 列挙値の拡張メソッド
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// 列挙値のフィールドに付いた属性のプロパティの値を取得する（値が null か属性が無ければ既定値）
        /// </summary>
        /// <typeparam name="TValue">プロパティの型</typeparam>
        /// <typeparam name="TAttribute">属性の型</typeparam>
        /// <param name="value">列挙値</param>
        /// <param name="name">プロパティ名</param>
        public static TValue GetProperty<TValue, TAttribute>(this Enum value, string name) where TAttribute : Attribute
        {
            var attribute = value?.GetType().GetField(value.ToString())?.GetCustomAttribute<TAttribute>();
            return attribute == null ? default : (TValue)typeof(TAttribute).GetProperty(name).GetValue(attribute);
        }
    }
}
