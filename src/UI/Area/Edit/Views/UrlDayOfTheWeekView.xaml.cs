/*
 * Sub-view for the delivery schedule; OK sets DialogResult true on the host window, which
 * ViewManager.ShowSubView records as IsApplied.
 */
using System.Windows;

namespace CampaignEditor.UI.Area.Edit.Views
{
    /// <summary>
    /// 配信スケジュールを編集するサブビュー
    /// </summary>
    public partial class UrlDayOfTheWeekView
    {
        public UrlDayOfTheWeekView()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e) => Window.GetWindow(this).DialogResult = true;
    }
}
