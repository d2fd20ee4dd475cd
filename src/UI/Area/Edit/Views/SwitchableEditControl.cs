/*
 * Hosts the edit view for an edit type and keeps its data in step. SwitchTemplate must run first:
 * it takes the view type from the EditAttribute on the edit type, reuses or creates the view, and
 * binds it to the shared view model. It also remembers the display manager and tab kind that
 * ChangeData later uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CampaignEditor.UI.Area.Edit.Common;
using CampaignEditor.UI.Area.Edit.ViewModels;
using GalaSoft.MvvmLight.Messaging;
using Yahoo;

namespace CampaignEditor.UI.Area.Edit.Views
{
    /// <summary>
    /// 編集単位に合った編集ビューへ切り替えて表示するコントロール
    /// </summary>
    public class SwitchableEditControl : UserControl
    {
        private EditDisplayManager _displayManager;
        private bool _isParent;

        /// <summary>編集ビューモデルの管理</summary>
        public EditViewModelManager EditViewModelManagerInstance { get; set; }

        /// <summary>
        /// 編集単位の編集ビューを表示する
        /// </summary>
        public void SwitchTemplate(SwitchTemplateParameter parameter, Messenger messenger, bool isParent, EditDisplayManager displayManager)
        {
            _displayManager = displayManager;
            _isParent = isParent;
            var viewType = parameter.EditType.GetProperty<Type, EditAttribute>("ViewType");
            // The view is rebuilt only when the type changes, and it needs a parameterless
            // constructor.
            if (!(Content is FrameworkElement view) || view.GetType() != viewType)
            {
                Content = view = (FrameworkElement)Activator.CreateInstance(viewType);
            }
            view.DataContext = EditViewModelManagerInstance.GetViewModel(parameter.EditType, isParent, messenger);
        }

        /// <summary>
        /// 編集ビューの表示に要る高さを取得する
        /// </summary>
        public int GetActualHeight(SwitchTemplateParameter parameter, Messenger messenger)
        {
            if (!(Content is FrameworkElement view)) return 0;
            // Measures with the current width, or unlimited width before layout, and unlimited
            // height; a desired height of 120.3 returns 121.
            view.Measure(new Size(ActualWidth > 0 ? ActualWidth : double.PositiveInfinity, double.PositiveInfinity));
            return (int)Math.Ceiling(view.DesiredSize.Height);
        }

        /// <summary>
        /// 選択行の値を表示する（タブページが表示されるまで保留する）
        /// </summary>
        public void ChangeData(EditType editType, IEnumerable<long> rowIds)
        {
            // Ignored until SwitchTemplate has run.
            if (_displayManager == null) return;
            // Row ids and tab kind are captured now, so later changes cannot alter the update that
            // the display manager runs.
            var ids = rowIds.ToList();
            var isParent = _isParent;
            _displayManager.Update(() => EditViewModelManagerInstance.ChangeData(editType, isParent, ids));
        }
    }
}
