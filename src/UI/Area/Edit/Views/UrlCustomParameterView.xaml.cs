/*
 * Sub-view for custom parameters; OK sets DialogResult true on the host window, which
 * ViewManager.ShowSubView records as IsApplied.
 */
using System.Windows;

namespace CampaignEditor.UI.Area.Edit.Views
{
    /// <summary>
    /// カスタムパラメータを編集するサブビュー
    /// </summary>
    public partial class UrlCustomParameterView
    {
        public UrlCustomParameterView()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e) => Window.GetWindow(this).DialogResult = true;
    }
}
