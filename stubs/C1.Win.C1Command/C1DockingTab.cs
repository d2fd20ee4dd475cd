// 代替: ComponentOne の C1DockingTab / C1DockingTabPage の置き換え（NuGet が配らないため）。
// DockingTabForEdit が呼ぶメンバーだけを持つ、Windows Forms のタブコントロール。
using System;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public class C1DockingTab : Control
    {
        private C1DockingTabPage _selectedTab;

        public event EventHandler SelectedTabChanged;

        public C1DockingTabPage SelectedTab
        {
            get => _selectedTab;
            set
            {
                if (_selectedTab == value) return;
                _selectedTab = value;
                foreach (var page in Pages) page.Visible = page == value;
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private C1DockingTabPage[] Pages => Controls.OfType<C1DockingTabPage>().ToArray();

        /// <summary>表示中のタブのうち index 番目を選択する</summary>
        public void SlideShowPage(int index)
        {
            var visible = Pages.Where(x => x.TabVisible).ToArray();
            if (index >= 0 && index < visible.Length) SelectedTab = visible[index];
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is C1DockingTabPage page)
            {
                page.Dock = DockStyle.Fill;
                if (SelectedTab == null) SelectedTab = page; else page.Visible = false;
            }
        }
    }

    public class C1DockingTabPage : Panel
    {
        private bool _tabVisible = true;

        /// <summary>タブを表示するか</summary>
        public bool TabVisible
        {
            get => _tabVisible;
            set
            {
                _tabVisible = value;
                if (!value && Parent is C1DockingTab tab && tab.SelectedTab == this) tab.SlideShowPage(0);
            }
        }
    }
}
