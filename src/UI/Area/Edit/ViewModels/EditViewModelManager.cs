/*
 * Caches one EditViewModel per edit type and tab kind, so every tab asking for the same pair
 * shares it. It forwards selection changes to that view model together with the entity type last
 * reported by the editor's SelectedEntityChanged event.
 */
using System.Collections.Generic;
using System.Linq;
using CampaignEditor.SponsoredSearch;
using CampaignEditor.UI.Area.Edit.Common;
using GalaSoft.MvvmLight.Messaging;

namespace CampaignEditor.UI.Area.Edit.ViewModels
{
    /// <summary>
    /// 編集単位ごとの編集ビューモデルを保持する（同じ管理を持つタブは同じビューモデルを表示する）
    /// </summary>
    public sealed class EditViewModelManager
    {
        private readonly Dictionary<string, EditViewModel> _viewModels = new Dictionary<string, EditViewModel>();
        private EntityType _selectedEntityType;

        public EditViewModelManager()
        {
            // 選択行のエンティティの種類（親タブは選択行が属する行を表示する）
            ApplicationService.Editor.Events.SelectedEntityChanged.Subscribe(args => _selectedEntityType = args.Data.EntityType);
        }

        /// <summary>
        /// 編集単位のビューモデルを取得する（サブウィンドウの表示は messenger へ送る）
        /// </summary>
        public EditViewModel GetViewModel(EditType editType, bool isParent, Messenger messenger)
        {
            // The messenger is overwritten on the shared instance, so sub-windows go to whichever
            // caller asked last.
            var viewModel = GetViewModel(editType, isParent);
            viewModel.Messenger = messenger;
            return viewModel;
        }

        /// <summary>
        /// 選択行の変更を編集単位のビューモデルへ反映する
        /// </summary>
        public void ChangeData(EditType editType, bool isParent, IEnumerable<long> rowIds) =>
            GetViewModel(editType, isParent).ChangeData(_selectedEntityType, rowIds);

        private EditViewModel GetViewModel(EditType editType, bool isParent)
        {
            // Example: Campaign on a parent tab is keyed as "Campaign/Parent", apart from the
            // plain "Campaign" entry.
            var key = editType + (isParent ? "/Parent" : "");
            if (!_viewModels.TryGetValue(key, out var viewModel))
            {
                // First throws if no entity type's Name matches the enum name.
                var entityType = EntityTypeCollection.Instance.Collection.First(x => x.Name == editType.ToString());
                _viewModels.Add(key, viewModel = new EditViewModel(entityType, isParent));
            }
            return viewModel;
        }
    }
}
