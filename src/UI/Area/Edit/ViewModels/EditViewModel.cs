/*
 * Shows and bulk-edits the grid values of the selected rows for one entity type. ChangeData fixes
 * which row ids are in scope, mapping selected child rows to their parent rows on a parent tab,
 * and Refresh loads each EditItemViewModel with the value those rows share. An item's Value setter
 * writes through SetValue to all rows in scope and then refreshes, so items show what the grid
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CampaignEditor.ApplicationService;
using CampaignEditor.Models.Services;
using CampaignEditor.UI.Area.Edit.Views;
using CampaignEditor.UI.Messages;
using CampaignEditor.UI.Models;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace CampaignEditor.UI.Area.Edit.ViewModels
{
    /// <summary>
    /// 編集単位の編集ビューモデル（一括編集サービスがグリッドへマップする項目を、選択行について表示・編集する）
    /// </summary>
    public sealed class EditViewModel : ViewModelBase
    {
        private readonly IEditSetService _editSetService = new LegacyEditSetService();
        /// <summary>
        /// Starts empty, so a Refresh before any ChangeData gives every item null.
        /// </summary>
        private List<long> _rowIds = new List<long>();

        public EditViewModel(EntityType entityType, bool isParent)
        {
            EntityType = entityType;
            IsParent = isParent;
            // Keys are property names and values are grid column names; empty mappings and the id
            // column get no item.
            Items = LegacyEditSetServiceGroup.Instance.GetService(entityType).ColumnsMapping
                .Where(x => !string.IsNullOrEmpty(x.Value) && x.Value != "id")
                .Select(x => new EditItemViewModel(this, x.Key, x.Value))
                .ToList();
        }

        /// <summary>編集するエンティティの種類</summary>
        public EntityType EntityType { get; }

        /// <summary>親タブ（選択行が属するキャンペーン・広告グループを編集する）であるか</summary>
        public bool IsParent { get; }

        /// <summary>サブウィンドウの表示を送るメッセンジャー</summary>
        public Messenger Messenger { get; set; }

        /// <summary>編集項目</summary>
        public IReadOnlyList<EditItemViewModel> Items { get; }

        /// <summary>
        /// 選択行の値を表示する
        /// </summary>
        /// <param name="selectedEntityType">選択行のエンティティの種類</param>
        /// <param name="rowIds">選択行の id</param>
        public void ChangeData(EntityType selectedEntityType, IEnumerable<long> rowIds)
        {
            // On a parent tab the ids are remapped; the key column, e.g. "adGroupId" from Name
            // "AdGroup", is read on both grids.
            if (IsParent)
            {
                // 選択行の campaignId / adGroupId と同じ値を持つ親の行
                var column = char.ToLower(EntityType.Name[0]) + EntityType.Name.Substring(1) + "Id";
                var selectedGrid = Editor.GetGrid(selectedEntityType);
                // Find gives null for ids no longer in the grid; empty keys, such as from DBNull,
                // are dropped.
                var keys = rowIds.Select(id => selectedGrid.Rows.Find(id)).Where(x => x != null)
                    .Select(x => Convert.ToString(x[column])).Where(x => x != "").ToList();
                // Example: two selected ad groups with campaignId 5 leave the parent rows whose
                // campaignId is 5, each once.
                rowIds = Editor.GetGrid(EntityType).Rows.Cast<DataRow>()
                    .Where(x => keys.Contains(Convert.ToString(x[column]))).Select(x => (long)x["id"]);
            }
            _rowIds = rowIds.ToList();
            Refresh();
        }

        internal void SetValue(string propertyName, object value)
        {
            _editSetService.SetValue(_rowIds, EntityType, propertyName, value);
            Refresh();
        }

        private void Refresh()
        {
            var grid = Editor.GetGrid(EntityType);
            var rows = _rowIds.Select(id => grid.Rows.Find(id)).Where(x => x != null).ToList();
            foreach (var item in Items)
            {
                // E.g. rows holding 10, 10, 20 give two distinct values and the item shows null
                // (mixed), while 10, 10, 10 shows "10"; no rows also gives null.
                var values = rows.Select(x => x[item.Column]).Distinct().ToList();
                item.Load(values.Count == 1 ? Convert.ToString(values[0]) : null);
            }
        }
    }

    /// <summary>
    /// 編集項目（選択行に共通の値。異なる場合は null）
    /// </summary>
    public sealed class EditItemViewModel : ViewModelBase
    {
        private readonly EditViewModel _owner;
        private string _value;

        internal EditItemViewModel(EditViewModel owner, string propertyName, string column)
        {
            _owner = owner;
            PropertyName = propertyName;
            Column = column;
        }

        /// <summary>項目名</summary>
        public string PropertyName { get; }

        /// <summary>グリッドの列名</summary>
        public string Column { get; }

        /// <summary>サブウィンドウで編集する項目であるか</summary>
        public bool HasSubWindow => PropertyName == "CustomParameters" || PropertyName == "Scheduling";

        /// <summary>値（設定すると選択行へ一括で設定する）</summary>
        public string Value
        {
            get => _value;
            // Not stored here: the owner writes all rows, and its Refresh calls Load, which raises
            // PropertyChanged.
            set => _owner.SetValue(PropertyName, value);
        }

        internal void Load(string value) => Set(ref _value, value, nameof(Value));

        /// <summary>
        /// サブウィンドウで値を編集し、確定すれば選択行へ設定する
        /// </summary>
        public void ShowSubWindow()
        {
            // Any other property opens the schedule editor, so check HasSubWindow first.
            if (PropertyName == "CustomParameters")
            {
                ShowSubWindow(new UrlCustomParameter { Value = Value }, typeof(UrlCustomParameterView), "カスタムパラメータの編集");
            }
            else
            {
                ShowSubWindow(new UrlDayOfTheWeek { Value = Value }, typeof(UrlDayOfTheWeekView), "配信スケジュールの編集");
            }
        }

        private void ShowSubWindow<T>(T content, Type subView, string title) where T : SubWindowContent
        {
            // Messenger must be set first, as EditViewModelManager.GetViewModel with a messenger
            // does.
            _owner.Messenger.Send(new ShowSubWindowMessage<T>
            {
                SubView = subView,
                ViewOption = new ViewOption { Title = title },
                Content = content,
            });
            // Read once Send returns, so it reflects the user's choice only when the recipient
            // shows the dialog synchronously, as ViewManager.ShowSubView does.
            if (content.IsApplied) Value = content.Value;
        }
    }
}
