/*
 * WinForms docking tab control for the edit area, with five tab pages that each host a WPF
 * SwitchableEditControl inside an ElementHost and DockPanel. Editor events drive it: a
 * selected-entity change retargets the display managers and calls SetEdit, which shows or hides
 * tabs from the EditAttribute flags of the EditType whose name matches the entity type, switches
 * their templates and sizes this control and its parent. Row-selection changes push row ids into
 * the visible tabs. Per-entity heights are loaded from settings, updated from the current height
 * when the entity changes, and GetEditAreaHeight returns only changed ones.
 */
using System;
using CampaignEditor.UI.Area.Edit.ViewModels;
using CampaignEditor.UI.Area.Edit.Common;
using CampaignEditor.UI.Area.Edit.Views;
using CampaignEditor.UI.Messages;
using C1.Win.C1Command;
using CampaignEditor.UI;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Forms;
using CampaignEditor;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using CampaignEditor.Models;
using CampaignEditor.SponsoredSearch;
using CampaignEditor.UI.Models;
using Yahoo;

namespace CampaignEditor.UI.Area.Edit
{
    public sealed class DockingTabForEdit : C1DockingTab
    {
        /// <summary>
        /// Keyed by tab text; the relation page has no entry of its own, and SetEdit drives it with
        /// the standard page's display manager.
        /// </summary>
        private readonly Dictionary<string, EditDisplayManager> _displayManagers;
        private readonly Dictionary<string, EditViewModelManager> _viewModelManagers;
        /// <summary>
        /// Added to the tallest page content height when SetEdit computes a height.
        /// </summary>
        private const int HeightMargin = 30;
        /// <summary>
        /// Captured in OnCreateControl and restored when the entity type has no view type.
        /// </summary>
        private int _defaultHeight;
        private EntityType _currentEntityType;
        /// <summary>
        /// Static, so the counter behind TabPageName is shared by every instance.
        /// </summary>
        private static int _id;
        private Action<ShowSubWindowMessage<UrlCustomParameter>> _showCustomParameterSubWindow;
        private Action<ShowSubWindowMessage<UrlDayOfTheWeek>> _showDayOfTheWeekSubWindow;
        public Messenger MyMessenger { get; } = new Messenger();

        private readonly string _tabPageTextStandard = EditPageInfo.Standard;
        private readonly string _tabPageTextParentCampaign = EditPageInfo.ParentCampaign;
        private readonly string _tabPageTextParentAdGroup = EditPageInfo.ParentAdGroup;
        private readonly string _tabPageTextRelation = EditPageInfo.Relation;
        private readonly string _tabPageTextResponsiveAd = EditPageInfo.ResponsiveAd;

        private readonly Dictionary<string, C1.Win.C1Command.C1DockingTabPage> _tabPages
            = new Dictionary<string, C1.Win.C1Command.C1DockingTabPage>();
        /// <summary>
        /// Saved height per entity type; a Height of -1 or any negative value counts as no stored
        /// height.
        /// </summary>
        private Dictionary<EntityType, FlagTheSettingTabHeight> _areaHeight = new Dictionary<EntityType, FlagTheSettingTabHeight>();

        public DockingTabForEdit()
        {
            // The standard, relation and responsive-ad pages share this manager; the two parent
            // pages each get their own.
            var vmStandardAndRelation = new EditViewModelManager();

            _viewModelManagers = new Dictionary<string, EditViewModelManager>()
            {
                { _tabPageTextStandard, vmStandardAndRelation },
                { _tabPageTextParentCampaign, new EditViewModelManager() },
                { _tabPageTextParentAdGroup, new EditViewModelManager() },
                { _tabPageTextRelation, vmStandardAndRelation },
                { _tabPageTextResponsiveAd, vmStandardAndRelation },
            };

            // Must follow _viewModelManagers, because GetTabPage creates each page on first
            // request and reads that dictionary for the page's text.
            _displayManagers = new Dictionary<string, EditDisplayManager>()
            {
                { _tabPageTextStandard, new EditDisplayManager(GetSwitchableEditControl(GetTabPage(_tabPageTextStandard)).Dispatcher) },
                { _tabPageTextParentCampaign, new EditDisplayManager(GetSwitchableEditControl(GetTabPage(_tabPageTextParentCampaign)).Dispatcher, EntityTypeCollection.Instance.Campaign) },
                { _tabPageTextParentAdGroup, new EditDisplayManager(GetSwitchableEditControl(GetTabPage(_tabPageTextParentAdGroup)).Dispatcher, EntityTypeCollection.Instance.AdGroup) },
                { _tabPageTextResponsiveAd, new EditDisplayManager(GetSwitchableEditControl(GetTabPage(_tabPageTextResponsiveAd)).Dispatcher) },
            };

            // The order of these Add calls sets the tab order.
            Controls.Add(GetTabPage(_tabPageTextStandard));
            Controls.Add(GetTabPage(_tabPageTextResponsiveAd));
            Controls.Add(GetTabPage(_tabPageTextParentCampaign));
            Controls.Add(GetTabPage(_tabPageTextParentAdGroup));
            Controls.Add(GetTabPage(_tabPageTextRelation));

            // At design time this stops before any editor events or messenger handlers are
            // subscribed.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // 編集単位変更時に、対象以外のタブと編集コントロールを非表示とする
            SelectedTabChanged += (sender, args) =>
            {
                // Relation and responsive-ad tabs are reached from the standard tab, so the
                // standard manager stays active and both parent managers are deactivated. The
                // responsive-ad manager is not changed here.
                if (SelectedTab.Text == _tabPageTextRelation || SelectedTab.Text == _tabPageTextResponsiveAd)
                {
                    //編集単位のタブが「行」「レスポンシブ広告」の場合、タブページを変更する契機は標準タブからなので、編集単位は変更しない。
                    _displayManagers[_tabPageTextStandard].Set(null, true);
                    _displayManagers[_tabPageTextParentCampaign].Set(null, false);
                    _displayManagers[_tabPageTextParentAdGroup].Set(null, false);
                }
                else
                {
                    // Only the manager whose key equals the selected tab's text becomes active.
                    foreach (var item in _displayManagers) item.Value.Set(null, item.Key == SelectedTab.Text);
                }
            };

            // 選択行変更時に、編集エリアに表示している編集単位の値を更新
            ApplicationService.Editor.Events.SelectedRowIdsChanged.Subscribe(args =>
            {
                // Entity types with no matching EditType ignore the selection. The standard page
                // gets the matching type and the other pages fixed types; ChangeDataForOne skips
                // hidden pages.
                var editType = GetEditType(args.Data.EntityType);
                if (!editType.HasValue) return;
                ChangeDataForOne(_tabPageTextStandard, editType.Value, args.Data.SelectedRowIds);
                ChangeDataForOne(_tabPageTextParentCampaign, EditType.Campaign, args.Data.SelectedRowIds);
                ChangeDataForOne(_tabPageTextParentAdGroup, EditType.AdGroup, args.Data.SelectedRowIds);
                ChangeDataForOne(_tabPageTextResponsiveAd, EditType.Ad, args.Data.SelectedRowIds);
            });

            // 対象行変更時に、編集エリアの更新対象を更新
            ApplicationService.Editor.Events.SelectedEntityChanged.Subscribe(args =>
            {
                // Only the standard manager receives the new entity type and is active; the parent
                // managers are cleared and deactivated.
                foreach (var item in _displayManagers)
                {
                    if (item.Key == _tabPageTextRelation || item.Key == _tabPageTextResponsiveAd) continue;
                    var isStandard = item.Key == _tabPageTextStandard;
                    item.Value.Set(isStandard ? args.Data.EntityType : null, isStandard);
                }
                // Runs after the managers are retargeted, because SetEdit passes them into the
                // templates it switches.
                SetEdit(args.Data.EntityType);
            });

            // 共通設定制御変更時に操作する
            ApplicationService.Editor.Events.SettingInformationsChanged.Subscribe(args =>
                {
                    // Only settings-tab changes with IsGet set replace the stored heights.
                    if (!(args.Data is SettingTabSettingInformationsChanges data)) return;

                    if (data.IsGet)
                    {
                        LoadEdit(data.CustomSettings);
                    }
                }
            );
            MyMessenger.Register<ShowSubWindowMessage<UrlCustomParameter>>(this, ShowCustomParameterSubWindow);
            MyMessenger.Register<ShowSubWindowMessage<UrlDayOfTheWeek>>(this, ShowDayOfTheWeekSubWindow);
        }

        /// <summary>
        /// Each read increments the shared counter, so the first call returns "TabPageName1" and
        /// every call returns a new name.
        /// </summary>
        private static string TabPageName
        {
            get
            {
                _id++;
                return "TabPageName" + _id;
            }
        }

        /// <summary>
        /// The delegate is built once and cached, so every read returns the same instance; it opens
        /// the sub view owned by the form containing this control.
        /// </summary>
        private Action<ShowSubWindowMessage<UrlCustomParameter>> ShowCustomParameterSubWindow => _showCustomParameterSubWindow ??
        (_showCustomParameterSubWindow = (msg) => ViewManager.Instance.ShowSubView(msg.SubView, this.FindForm(), msg.ViewOption, msg.Content));

        private Action<ShowSubWindowMessage<UrlDayOfTheWeek>> ShowDayOfTheWeekSubWindow => _showDayOfTheWeekSubWindow ??
        (_showDayOfTheWeekSubWindow = (msg) => ViewManager.Instance.ShowSubView(msg.SubView, this.FindForm(), msg.ViewOption, msg.Content));

        /// <summary>
        /// The tab text must be a key in _tabPages; the constructor creates all five. Hidden pages
        /// and a null edit type are skipped.
        /// </summary>
        private void ChangeDataForOne(string tabPageText, EditType? editType, IEnumerable<long> rowIds)
        {
            var tabPage = _tabPages[tabPageText];
            if (!tabPage.TabVisible || !editType.HasValue) return;
            GetSwitchableEditControl(tabPage).ChangeData(editType.Value, rowIds);
        }

        /// <summary>
        /// Replaces all saved heights. The int cast truncates, e.g. 250.7 becomes 250, and
        /// UpdateFlag starts false.
        /// </summary>
        private void LoadEdit(Dictionary<EntityType, double> data) =>
            _areaHeight = data.ToDictionary(x => x.Key, x => new FlagTheSettingTabHeight { Height = (int)x.Value });

        /// <summary>
        /// Saves the current height first, then returns only entries flagged as changed; entity
        /// types never loaded are never reported, because UpdateHeight only updates existing keys.
        /// </summary>
        public Dictionary<EntityType, double> GetEditAreaHeight()
        {
            UpdateHeight();
            return _areaHeight.Where(x => x.Value.UpdateFlag)
                .ToDictionary(x => x.Key, x => (double)x.Value.Height);
        }

        /// <summary>
        /// With no stored heights, SetEdit falls back to the computed content height.
        /// </summary>
        public void ClearSize()
        {
            _areaHeight = new Dictionary<EntityType, FlagTheSettingTabHeight>();
        }

        /// <summary>
        /// Stores the current Height for the current entity only if it already has an entry and the
        /// value differs. For example, a stored 200 and a Height of 260 store 260 and set the flag.
        /// </summary>
        private void UpdateHeight()
        {
            if (_currentEntityType == null || !_areaHeight.ContainsKey(_currentEntityType) ||
                _areaHeight[_currentEntityType].Height == Height) return;
            _areaHeight[_currentEntityType].Height = Height;
            _areaHeight[_currentEntityType].UpdateFlag = true;
        }

        private void SetEdit(EntityType entityType)
        {
            // Must run before _currentEntityType changes, so the outgoing entity keeps the height
            // the user left it at.
            UpdateHeight();
            _currentEntityType = entityType;

            var maxHeight = 0;
            var editKind = GetEditType(entityType);
            // The view type decides whether the standard page is shown and whether the height is
            // computed or reset to the default.
            var type = editKind.GetProperty<Type, EditAttribute>("ViewType");
            if (editKind.HasValue)
            {
                if (editKind.GetProperty<bool, EditAttribute>("IsRelationTab"))
                {
                    // If the key does not parse, relationTabType keeps the default EditType value.
                    // isCampaign is true only for the campaign edit type.
                    Enum.TryParse(editKind.GetProperty<string, EditAttribute>("RelationTabKey"), out EditType relationTabType);
                    maxHeight = Math.Max(maxHeight, ResetTabPage(_tabPages[_tabPageTextRelation], false,
                        _displayManagers[_tabPageTextStandard],
                        relationTabType, editKind == EditType.Campaign));
                }
                else
                {
                    _tabPages[_tabPageTextRelation].TabVisible = false;
                }

                if (editKind.GetProperty<bool, EditAttribute>("IsAdGroupTab"))
                {
                    // Each flag shows its page and adds its content height to the maximum; a
                    // cleared flag hides the page.
                    maxHeight = Math.Max(maxHeight, ResetTabPage(_tabPages[_tabPageTextParentAdGroup], true,
                        _displayManagers[_tabPageTextParentAdGroup], EditType.AdGroup));
                }
                else
                {
                    _tabPages[_tabPageTextParentAdGroup].TabVisible = false;
                }

                if (editKind.GetProperty<bool, EditAttribute>("IsCampaignTab"))
                {
                    maxHeight = Math.Max(maxHeight, ResetTabPage(_tabPages[_tabPageTextParentCampaign], true,
                        _displayManagers[_tabPageTextParentCampaign], EditType.Campaign));
                }
                else
                {
                    _tabPages[_tabPageTextParentCampaign].TabVisible = false;
                }

                if (editKind.GetProperty<bool, EditAttribute>("IsResponsiveAdTab"))
                {
                    maxHeight = Math.Max(maxHeight, ResetTabPage(_tabPages[_tabPageTextResponsiveAd], false,
                        _displayManagers[_tabPageTextResponsiveAd], EditType.Ad));
                }
                else
                {
                    _tabPages[_tabPageTextResponsiveAd].TabVisible = false;
                }

                if (type != null)
                {
                    maxHeight = Math.Max(maxHeight, ResetTabPage(_tabPages[_tabPageTextStandard], false,
                        _displayManagers[_tabPageTextStandard], editKind));
                }
                else
                {
                    _tabPages[_tabPageTextStandard].TabVisible = false;
                }
            }

            // Without a parent nothing is resized, since ResizeHeight also sets Parent.Height.
            if (Parent == null) return;

            if (type == null)
            {
                ResizeHeight(_defaultHeight);
            }
            else
            {
                SlideShowPage(0);
                maxHeight += HeightMargin;
                // A stored height other than -1 takes precedence. Otherwise the standard page's
                // Top is added to the tallest content plus margin. For example, Top 25 and content
                // 200 give 25 + 230 = 255.
                ResizeHeight(_areaHeight.ContainsKey(_currentEntityType) && _areaHeight[_currentEntityType].Height != -1 ? _areaHeight[_currentEntityType].Height : (_tabPages[_tabPageTextStandard].Top + maxHeight));
            }
        }

        /// <summary>
        /// True when the focused control is any ElementHost whose DockPanel's first child is a
        /// SwitchableEditControl.
        /// </summary>
        public bool HasActiveControl(Control activeControl)
        {
            if (!(activeControl is System.Windows.Forms.Integration.ElementHost host)) //表ボタンフォーカス時
            {
                return false;
            }
            return GetSwitchableEditControl(host) != null;
        }

        /// <summary>
        /// Unknown entity types and negative stored heights leave the size unchanged.
        /// </summary>
        public void ResizeHeight(EntityType entityType)
        {
            if (!_areaHeight.ContainsKey(entityType) || _areaHeight[entityType].Height < 0) return;
            ResizeHeight(_areaHeight[entityType].Height);
        }

        /// <summary>
        /// The parent is resized together with this control.
        /// </summary>
        private void ResizeHeight(int newHeight)
        {
            Parent.Height = newHeight;
            Height = newHeight;
        }

        /// <summary>
        /// タブページの情報を切り替え対象の編集単位に合った情報へ更新します。
        /// </summary>
        /// <param name="tabPage"></param>
        /// <param name="isParent"></param>
        /// <param name="editType"></param>
        /// <param name="isCampaign"></param>
        private int ResetTabPage(C1DockingTabPage tabPage, bool isParent, EditDisplayManager editDisplayManager, EditType? editType = null, bool? isCampaign = null)
        {
            // A null edit type leaves the page's visibility as it was and contributes 0 to the
            // height.
            if (!editType.HasValue) return 0;

            tabPage.TabVisible = true;
            var control = GetSwitchableEditControl(tabPage);
            var parameter = new SwitchTemplateParameter
            {
                EditType = editType.Value,
                IsCampaign = isCampaign,
            };
            // The template is switched before its height is measured, and both calls use the same
            // parameter.
            control.SwitchTemplate(parameter, MyMessenger, isParent, editDisplayManager);
            return control.GetActualHeight(parameter, MyMessenger);
        }

        private static SwitchableEditControl GetSwitchableEditControl(C1DockingTabPage tabPage)
        {
            // The page's first control is the ElementHost that GetTabPage adds; any other control
            // there makes this cast throw.
            var host = (System.Windows.Forms.Integration.ElementHost)tabPage.Controls[0];

            return GetSwitchableEditControl(host);
        }

        private static SwitchableEditControl GetSwitchableEditControl(System.Windows.Forms.Integration.ElementHost control)
        {
            // Returns null unless the host follows the ElementHost, DockPanel and
            // SwitchableEditControl layout built in GetTabPage.
            var dockPanel = control.Child as System.Windows.Controls.DockPanel;
            if (dockPanel == null || dockPanel.Children.Count <= 0 ||
                !(dockPanel.Children[0] is SwitchableEditControl switchableEditControl))
                return null;

            return switchableEditControl;
        }

        /// <summary>
        /// Matches an EditType field whose name equals the entity type's Name. For example, an
        /// entity named "Campaign" gives EditType.Campaign, while a null entity type or no match
        /// gives null.
        /// </summary>
        private static EditType? GetEditType(EntityType entityType)
        {
            return
                typeof(EditType).GetFields()
                    .FirstOrDefault(x => entityType?.Name == x.Name)
                    ?.GetValue(null) as EditType?;
        }

        #region タブページ操作

        /// <summary>
        /// Builds each page once: a WinForms page, a filling ElementHost, a WPF DockPanel and a
        /// SwitchableEditControl with the view model manager registered for the text. Later calls
        /// return the cached page.
        /// </summary>
        private C1DockingTabPage GetTabPage(string text)
        {
            if (!_tabPages.ContainsKey(text))
            {
                var tabPage = new C1.Win.C1Command.C1DockingTabPage
                {
                    Name = TabPageName,
                    Text = text,
                    BackColor = System.Drawing.SystemColors.Control
                };

                var dockPanel = new System.Windows.Controls.DockPanel();
                dockPanel.Children.Add(new SwitchableEditControl
                {
                    VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                    EditViewModelManagerInstance = _viewModelManagers[text],
                });

                var elementHost = new System.Windows.Forms.Integration.ElementHost
                {
                    Child = dockPanel,
                    Dock = DockStyle.Fill,
                };

                // タブページにコントロールを設定
                tabPage.Controls.Add(elementHost);

                _tabPages.Add(text, tabPage);
            }

            return _tabPages[text];
        }
        #endregion

        protected override void OnCreateControl()
        {
            // The height at creation becomes the height restored when an entity type has no view
            // type.
            _defaultHeight = Height;

            base.OnCreateControl();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DockingTabForEdit
            // 
            this.Name = "DockingTabForEdit";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A saved height, plus a flag marking it as changed since it was loaded.
        /// </summary>
        private class FlagTheSettingTabHeight
        {
            public int Height;
            public bool UpdateFlag;
        }
        #endregion
    }
}
