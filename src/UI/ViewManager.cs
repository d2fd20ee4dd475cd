/*
 * Singleton that shows a sub-view as a modal WPF window owned by a WinForms form, then records on
 * the content whether the user confirmed.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using CampaignEditor.UI.Models;

namespace CampaignEditor.UI
{
    /// <summary>
    /// ビューの表示を管理する
    /// </summary>
    public sealed class ViewManager
    {
        public static ViewManager Instance { get; } = new ViewManager();

        private ViewManager()
        {
        }

        /// <summary>
        /// サブビューをフォームが所有するダイアログとして表示し、確定されたかを内容へ設定する
        /// </summary>
        public void ShowSubView<T>(Type subView, System.Windows.Forms.Form form, ViewOption viewOption, T content) where T : SubWindowContent
        {
            // The sub-view type needs a parameterless constructor; its DataContext is the content
            // it edits.
            var view = (FrameworkElement)Activator.CreateInstance(subView);
            view.DataContext = content;
            var window = new Window
            {
                Title = viewOption.Title,
                Content = view,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            // Makes the WinForms form the owner, so the dialog stays above it.
            if (form != null) new WindowInteropHelper(window).Owner = form.Handle;
            // Only DialogResult true, as the OK buttons set it, gives true; closing the window any
            // other way leaves IsApplied false.
            content.IsApplied = window.ShowDialog() == true;
        }
    }

    /// <summary>
    /// サブビューの表示の設定
    /// </summary>
    public sealed class ViewOption
    {
        /// <summary>ウィンドウのタイトル</summary>
        public string Title { get; set; }
    }
}
