/*
 * Holds the confirm, save and history-removal callbacks and the entity type currently being
 * edited, for the condition construction control to pass to its inner editor. Each setter goes
 * through MVVM Light's Set, which raises PropertyChanged only when the new value differs from the
 * stored one.
 */
using System;
using GalaSoft.MvvmLight;
using CampaignEditor.DBAccess.DTO;

namespace CampaignEditor.UI.Controls.Components.ConditionConstruction.ViewModels
{
  /// <summary>ViewModel</summary>
  public class ConditionConstructionUserControlViewModel : ViewModelBase
  {
    #region Properties

    private Action<SearchConditionDTO> _confirmAction;

    /// <summary>確定ボタンの挙動</summary>
    public Action<SearchConditionDTO> ConfirmAction
    {
      get => _confirmAction;
      // Assigning the same delegate instance again raises no change notification, so bindings only
      // see a real replacement.
      set => Set(ref _confirmAction, value);
    }

    private Action<SearchConditionDTO> _saveAction;

    /// <summary>条件名一覧の右クリックメニュー</summary>
    public Action<SearchConditionDTO> SaveAction
    {
      get => _saveAction;
      set => Set(ref _saveAction, value);
    }

    private Action<string> _removeHistoryAction;

    /// <summary>条件 削除ボタンの挙動</summary>
    public Action<string> RemoveHistoryAction
    {
      get => _removeHistoryAction;
      set => Set(ref _removeHistoryAction, value);
    }

    private EntityType _openedEntityType;

    /// <summary>現在編集中のEntityタイプ</summary>
    public EntityType OpenedEntityType
    {
      get => _openedEntityType;
      // A null entity type can be stored here directly; only the user control's setter methods
      // replace null with Campaign.
      set => Set(ref _openedEntityType, value);
    }

    #endregion Properties
  }
}
