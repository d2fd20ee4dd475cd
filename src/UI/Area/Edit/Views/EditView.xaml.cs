/*
 * Code-behind for the edit view used by all edit types.
 */
using System.Windows;
using CampaignEditor.UI.Area.Edit.ViewModels;

namespace CampaignEditor.UI.Area.Edit.Views
{
    /// <summary>
    /// 編集単位の編集ビュー（すべての編集単位で共通）
    /// </summary>
    public partial class EditView
    {
        public EditView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button's DataContext must be an EditItemViewModel, or the cast throws.
        /// </summary>
        private void SubWindowButton_Click(object sender, RoutedEventArgs e) =>
            ((EditItemViewModel)((FrameworkElement)sender).DataContext).ShowSubWindow();
    }
}
