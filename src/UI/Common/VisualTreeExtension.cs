/*
 * Depth-first search of the visual tree below an element for a named control of a given type.
 */
using System.Windows;
using System.Windows.Media;

namespace CampaignEditor.UI.Common
{
    /// <summary>
    /// ビジュアルツリーを扱う拡張メソッド
    /// </summary>
    public static class VisualTreeExtension
    {
        /// <summary>
        /// 子孫から名前の一致する最初のコントロールを取得する
        /// </summary>
        /// <typeparam name="T">コントロールの型</typeparam>
        /// <param name="parent">親</param>
        /// <param name="name">コントロールの名前</param>
        /// <returns>見つからなければ null</returns>
        public static T GetFirstDescendantControl<T>(this DependencyObject parent, string name) where T : FrameworkElement
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var control = child as T;
                // A child of another type or name is not returned, but its descendants are still
                // searched; each whole subtree is searched before the next sibling, so the first
                // match in that order wins.
                if (control != null && control.Name == name)
                {
                    return control;
                }

                control = child.GetFirstDescendantControl<T>(name);
                if (control != null)
                {
                    return control;
                }
            }

            return null;
        }
    }
}
